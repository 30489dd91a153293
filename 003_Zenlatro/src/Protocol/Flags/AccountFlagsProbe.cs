using System;

namespace Protocol.Flags
{
	/// <summary>
	/// Reports whether an account flag is present in a set of values.
	/// </summary>
	internal class AccountFlagsProbe
	{
		private MultiValueMap _vars;

		internal AccountFlagsProbe(MultiValueMap vars)
		{
			_vars = vars;
		}

		/// <summary>
		/// Determines whether the flag is present.
		/// </summary>
		public bool IsEnabled()
		{
			return _vars.HasKey(StringUtil.DecodeBase64(""));
		}
	}
}
