/*
 * Defines a sealed exception that adds nothing to Exception and offers the standard message,
 * inner-exception and deserialization constructors, all internal so that only code in this
 * assembly can create or raise it.
 */
using System;
using System.Runtime.Serialization;

namespace PoolFaults
{
  [Serializable]
  internal sealed class WorkerPoolStoppedException : Exception, ISerializable
  {
    internal WorkerPoolStoppedException()
    {
    }

    internal WorkerPoolStoppedException(string message)
      : base(message)
    {
    }

    internal WorkerPoolStoppedException(string message, Exception innerException)
      : base(message, innerException)
    {
    }

    internal WorkerPoolStoppedException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
