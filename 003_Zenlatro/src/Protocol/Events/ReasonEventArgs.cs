using System;

using MiscEnums;

namespace Protocol.Events
{
	/// <summary>
	/// Event arguments carrying the reason for an event.
	/// </summary>
	internal sealed class ReasonEventArgs : EventArgs
	{
		private OptionKind _reason;

		public ReasonEventArgs(OptionKind reason)
		{
			_reason = reason;
		}

		/// <summary>
		/// Gets the reason for the event.
		/// </summary>
		public OptionKind GetReason()
		{
			return _reason;
		}
	}
}
