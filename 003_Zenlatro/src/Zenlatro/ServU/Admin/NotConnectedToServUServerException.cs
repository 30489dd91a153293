/*
 * Defines the exception that reports there is no server connection. Its four internal constructors
 * each forward to the matching System.Exception constructor, so only this assembly can raise it.
 */
namespace Zenlatro.ServU.Admin
{
	[System.Serializable()]
	public sealed class NotConnectedToServUServerException: System.Exception, System.Runtime.Serialization.ISerializable
	{
		internal NotConnectedToServUServerException()
			: base()
		{
		}

		internal NotConnectedToServUServerException(string message)
			: base(message)
		{
		}
		
		internal NotConnectedToServUServerException(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}
		
		/// <summary>
		/// Rebuilds the exception from serialized state by passing it to the base constructor.
		/// </summary>
		internal NotConnectedToServUServerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
