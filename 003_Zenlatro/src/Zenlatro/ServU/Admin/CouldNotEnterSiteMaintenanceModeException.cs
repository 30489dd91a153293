using System;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace Zenlatro.ServU.Admin
{
	/// <summary>
	/// The exception that is thrown when entering the maintenance mode is not possible at a given time for a specific Serv-U FTP site.
	/// </summary>
	/// <remarks>
	/// <c>CouldNotEnterSiteMaintenanceModeException</c> instances represent the error thrown when entering the maintenance mode is not possible at a given
	/// time for a specific Serv-U FTP site.
	/// </remarks>
	[Serializable()]
		public
	sealed class CouldNotEnterSiteMaintenanceModeException : Exception, ISerializable
	{
		/// <summary>
		/// Initializes a new instance of the <c>CouldNotEnterSiteMaintenanceModeException</c> class with no message specified.
		/// </summary>
		internal CouldNotEnterSiteMaintenanceModeException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <c>CouldNotEnterSiteMaintenanceModeException</c> class with an error message.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		internal CouldNotEnterSiteMaintenanceModeException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <c>CouldNotEnterSiteMaintenanceModeException</c> class with an error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not null, the current exception is raised in a catch block that handles the inner exception.</param>
		internal CouldNotEnterSiteMaintenanceModeException(
			string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <c>CouldNotEnterSiteMaintenanceModeException</c> class with serialized data.
		/// </summary>
		/// <param name="info">The <c>SerializationInfo</c> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <c>StreamingContext</c> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">The <em>info</em> parameter is null.</exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0).</exception>
		internal CouldNotEnterSiteMaintenanceModeException(
			SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
