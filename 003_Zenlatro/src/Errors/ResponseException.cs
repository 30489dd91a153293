using System;

namespace Errors
{
	/// <summary>
	/// Thrown when the replies collected from the server contradict each other.
	/// </summary>
	[Serializable]
	internal sealed class ResponseException : Exception
	{
		internal ResponseException(string message)
			: base(message)
		{
		}
	}
}
