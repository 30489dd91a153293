/*
 * Defines a serializable exception. Its parameterless constructor takes its message from a Base64
 * literal decoded through StringUtil. The other constructors pass a caller's message, an inner
 * exception or serialization data straight to the Exception base.
 */
using System;
using System.Runtime.Serialization;
using Probes;

namespace Exceptions
{
	[Serializable]
	internal sealed class ElevationRequiredException : Exception, ISerializable
	{
		internal ElevationRequiredException() : base(StringUtil.DecodeBase64("VABoAGkAcwAgAFMAZQByAHYALQBVACAAdQBzAGUAcgAgAGEAYwBjAG8AdQBuAHQAIABkAG8AZQBzACAAbgBvAHQAIABoAGEAdgBlACAAdABoAGUAIABhAGQAbQBpAG4AaQBzAHQAcgBhAHQAaQBvAG4AIABwAHIAaQB2AGkAbABlAGcAZQAgAHQAbwAgAHAAZQByAGYAbwByAG0AIAB0AGgAZQAgAHIAZQBxAHUAZQBzAHQAZQBkACAAYQBjAHQAaQBvAG4ALgA="))
		{
		}

		internal ElevationRequiredException(string message) : base(message)
		{
		}

		internal ElevationRequiredException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// The runtime's serialization uses this constructor to rebuild the exception from
		/// SerializationInfo.
		/// </summary>
		internal ElevationRequiredException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
