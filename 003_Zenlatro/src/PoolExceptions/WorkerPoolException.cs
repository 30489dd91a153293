/*
 * Defines a sealed exception with no state beyond Exception, offering the usual message,
 * inner-exception and serialization constructors, all internal so that only this assembly can
 * create it.
 */
using System;
using System.Runtime.Serialization;

namespace PoolExceptions
{
  [Serializable]
  internal sealed class WorkerPoolException : Exception, ISerializable
  {
    internal WorkerPoolException()
    {
    }

    internal WorkerPoolException(string message)
      : base(message)
    {
    }

    internal WorkerPoolException(string message, Exception innerException)
      : base(message, innerException)
    {
    }

    internal WorkerPoolException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
