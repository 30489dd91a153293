/*
 * Signals a rejected login, so callers can catch it apart from command errors; its internal
 * constructors mean only this library raises it.
 */
using System;
using System.Web;
using System.Runtime.Serialization;

namespace Zenlatro.ServU.Admin
{
  /// <summary><para>An exception thrown when a login attempt to the Serv-U server failed.</para></summary>
  [Serializable]
  public sealed class ServURejectedUsernameOrPasswordException : Exception, ISerializable
  {
    internal ServURejectedUsernameOrPasswordException()
      : base()
    {
    }

    internal ServURejectedUsernameOrPasswordException(string message)
      : base(message)
    {
    }

    internal ServURejectedUsernameOrPasswordException(string message, Exception innerException)
      : base(message, innerException)
    {
    }

    /// <summary>
    /// Rebuilds the exception during deserialization, which the Serializable attribute relies on.
    /// </summary>
    internal ServURejectedUsernameOrPasswordException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
