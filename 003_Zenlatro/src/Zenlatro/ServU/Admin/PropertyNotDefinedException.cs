using System;

namespace Zenlatro.ServU.Admin
{
	/// <summary>
	/// The exception that is thrown when a property is read that the server sent no value for.
	/// </summary>
	[Serializable]
	public sealed class PropertyNotDefinedException : Exception
	{
		internal PropertyNotDefinedException()
		{
		}
	}
}
