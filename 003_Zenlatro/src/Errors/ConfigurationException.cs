/*
 * An exception type that adds no members of its own: its four constructors pass a message, an
 * inner exception or serialization data straight to System.Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Errors {
    [Serializable()]
    internal sealed class ConfigurationException : System.Exception, System.Runtime.Serialization.ISerializable {
        internal ConfigurationException() { }
        internal ConfigurationException(string message) : base(message) { }
        internal ConfigurationException(string message, System.Exception innerException) : base(message, innerException) { }
        internal ConfigurationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
