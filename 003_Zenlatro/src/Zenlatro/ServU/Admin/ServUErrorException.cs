/*
 * Reports a failed server command as a public, serializable exception; every constructor is
 * internal, so only this library creates it.
 */
using System;
using System.Runtime.Serialization;

namespace Zenlatro.ServU.Admin
{
  /// <summary><para>An exception thrown when an error occurs when trying to execute a command on the Serv-U server.</para></summary>
  [Serializable]
  public sealed class ServUErrorException : Exception, ISerializable
  {
    internal ServUErrorException()
      : base()
    {
    }

    internal ServUErrorException(Errors.ServerResponseException e)
      : base(string.Empty, e)
    {
    }

    /// <summary>
    /// The message is the caller's text, a blank line, then the response text; unlike the
    /// two-argument overload, this one does not keep the response exception as the inner exception.
    /// </summary>
    internal ServUErrorException(string message, Errors.ServerResponseException e)
      : base(message + Environment.NewLine + Environment.NewLine + e.GetResponse().ToString())
    {
    }

    internal ServUErrorException(string message)
      : base(message)
    {
    }

    internal ServUErrorException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
