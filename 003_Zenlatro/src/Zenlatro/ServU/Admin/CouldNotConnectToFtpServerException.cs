using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using Responses;

namespace Zenlatro.ServU.Admin
{
	/// <summary>
	/// The exception that is thrown when a connection to a valid Serv-U FTP site could not be made.
	/// </summary>
	/// <remarks>
	/// <c>CouldNotConnectToFtpServerException</c> instances represent the error thrown when a connection 
	/// to a valid Serv-U FTP site could not be made. This exception can occur as a result of 
	/// incorrect port assignments or insufficient NTFS/FTP access for example.
	/// </remarks>
	[Serializable()]
		public
	sealed class CouldNotConnectToFtpServerException : Exception, ISerializable
	{
		ResponseChain response;

		/// <summary>
		/// Initializes a new instance of the <c>CouldNotConnectToFtpServerException</c> class with no message specified.
		/// </summary>
		internal CouldNotConnectToFtpServerException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <c>CouldNotConnectToFtpServerException</c> class with an error message.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		internal CouldNotConnectToFtpServerException(string message)
			: base(message)
		{
		}

		internal CouldNotConnectToFtpServerException(string message, ResponseChain response)
			: base(message)
		{
			this.response = response;
		}

		/// <summary>
		/// Initializes a new instance of the <c>CouldNotConnectToFtpServerException</c> class with an error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not null, the current exception is raised in a catch block that handles the inner exception.</param>
		internal
	CouldNotConnectToFtpServerException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		internal
		CouldNotConnectToFtpServerException(string message, ResponseChain response, Exception innerException)
			: base(message, innerException)
		{
			this.response = response;
		}

		/// <summary>
		/// Initializes a new instance of the <c>CouldNotConnectToFtpServerException</c> class with serialized data.
		/// </summary>
		/// <param name="info">The <c>SerializationInfo</c> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <c>StreamingContext</c> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">The <em>info</em> parameter is null.</exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0).</exception>
		internal CouldNotConnectToFtpServerException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		internal ResponseChain GetResponse()
		{
			return response;
		}

		internal void SetResponse(ResponseChain value)
		{
			response = value;
		}

		/// <summary>
		/// Sets the <c>SerializationInfo</c> with information about the exception.
		/// </summary>
		/// <param name="info">The <c>SerializationInfo</c> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <c>StreamingContext</c> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">The <em>info</em> parameter is a null reference (Nothing in Visual Basic).</exception>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		void
			ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue(StringUtil.DecodeBase64(""), GetResponse()?.ToString());
		}
	}
}
