using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Text;
using System.Web;

using App.Commands;
using Responses;

namespace Errors
{
	/// <summary>
	/// An exception which gets thrown when a request is sent to the server and the status codes of the
	/// response fall outside the expected status codes.
	/// </summary>
	[Serializable()]
	internal sealed class ServerResponseException : Exception, ISerializable
	{
		#region Private Fields

		/// <summary>
		/// Stores the request that caused this exception to be thrown.
		/// </summary>
		private ValidationReport _request;
		/// <summary>
		/// Stores the response that caused this exception to be thrown.
		/// </summary>
		private ResponseChain _response;

		#endregion // Private Fields

		#region Constructors

		/// <summary>
		/// Creates a new instance of the ServerResponseException class.
		/// </summary>
		/// <param name="request">The request that caused this exception being thrown.</param>
		/// <param name="response">The response that caused this exception being thrown.</param>
		internal ServerResponseException(ValidationReport request,
				ResponseChain response)
		{
			_request = request;
			_response = response;
		}

		/// <summary>
		/// Creates a new instance of the ServerResponseException class.
		/// </summary>
		/// <param name="request">The request that caused this exception being thrown.</param>
		/// <param name="response">The response that caused this exception being thrown.</param>
		/// <param name="info">The System.Runtime.Serialization.SerializationInfo that holds the serialized 
		/// object data about the exception being thrown.</param>
		/// <param name="context">The System.Runtime.Serialization.StreamingContext that contains contextual 
		/// information about the source or destination.</param>
		internal ServerResponseException(ValidationReport request, ResponseChain response, 
				SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_request = request;
			_response = response;
		}

		/// <summary>
		/// Creates a new instance of the ServerResponseException class.
		/// </summary>
		/// <param name="request">The request that caused this exception being thrown.</param>
		/// <param name="response">The response that caused this exception being thrown.</param>
		/// <param name="message">A message about the exception.</param>
		internal ServerResponseException(ValidationReport request, ResponseChain response, 
				string message) : base(message)
		{
			_request = request;
			_response = response;
		}

		/// <summary>
		/// Creates a new instance of the ServerResponseException class.
		/// </summary>
		/// <param name="request">The request that caused this exception being thrown.</param>
		/// <param name="response">The response that caused this exception being thrown.</param>
		/// <param name="message">A message about the exception.</param>
		/// <param name="innerException">The exception that is the cause of the current exception. If the 
		/// innerException parameter is not a null reference, the current exception is raised in a catch block 
		/// that handles the inner exception.</param>
		internal ServerResponseException(ValidationReport request, ResponseChain response, 
				string message, Exception innerException) : base(message, innerException)
		{
			_request = request;
			_response = response;
		}

		#endregion // Constructors

		/// <summary>
		/// Gets the request that caused this exception to be thrown.
		/// </summary>
		internal ValidationReport GetRequest()
		{
			return _request;
		}

		/// <summary>
		/// Gets the response that caused this exception to be thrown.
		/// </summary>
		internal ResponseChain GetResponse()
		{
			return _response;
		}

		/// <summary>
		/// Gets a messages describing this exception.
		/// </summary>
		public override string Message
		{
			get 
			{
				StringBuilder builder = new StringBuilder();
				builder.Append(base.Message);
				builder.Append(Environment.NewLine);

				builder.Append(StringUtil.DecodeBase64("VABoAGUAIABzAHQAYQB0AHUAcwAgAGMAbwBkAGUAIAB3AGEAcwAgAHMAdQBwAHAAbwBzAGUAZAAgAHQAbwAgAGIAZQAgAA=="));
				if (_request.StatusCodes().GetMinimum() == _request.StatusCodes().GetMaximum())
				{
					builder.Append(_request.StatusCodes().GetMaximum());
				}
				else
				{
					builder.Append(StringUtil.DecodeBase64("YgBlAHQAdwBlAGUAbgAgAA=="));
					builder.Append(_request.StatusCodes().GetMinimum());
					builder.Append(StringUtil.DecodeBase64("IABhAG4AZAAgAA=="));
					builder.Append(_request.StatusCodes().GetMaximum());				
				}

				builder.Append(StringUtil.DecodeBase64("LAAgAGIAdQB0ACAAdABoAGUAIABGAFQAUAAgAHMAZQByAHYAZQByACAAcgBlAHMAcABvAG4AZABlAGQAIAB3AGkAdABoACAA"));

				if (_response.GetStatusCode() != -1)
				{
					builder.Append(StringUtil.DecodeBase64("YQAgAHMAdABhAHQAdQBzACAAYwBvAGQAZQAgAG8AZgAgAA=="));
					builder.Append(_response.GetStatusCode());
				}
				else
				{
					builder.Append(StringUtil.DecodeBase64("cwB0AGEAdAB1AHMAIABjAG8AZABlAHMAIABiAGUAdAB3AGUAZQBuACAA"));
					builder.Append(_response.GetRange().GetMinimum());
					builder.Append(StringUtil.DecodeBase64("IABhAG4AZAAgAA=="));
					builder.Append(_response.GetRange().GetMaximum());
				}

				builder.Append(StringUtil.DecodeBase64("LgA="));
				builder.Append(Environment.NewLine);

				builder.Append(StringUtil.DecodeBase64("VABoAGUAIABlAG4AdABpAHIAZQAgAHIAZQBxAHUAZQBzAHQAIAB0AG8AIAB0AGgAZQAgAHMAZQByAHYAZQByACAAdwBhAHMAOgA="));
				builder.Append(Environment.NewLine);
				builder.Append(_request.ToString());

				builder.Append(Environment.NewLine);
				builder.Append(StringUtil.DecodeBase64("VABoAGUAIABlAG4AdABpAHIAZQAgAHIAZQBzAHAAbwBuAHMAZQAgAGYAcgBvAG0AIAB0AGgAZQAgAHMAZQByAHYAZQByACAAdwBhAHMAOgA="));
				builder.Append(Environment.NewLine);
				builder.Append(_response.ToFormattedString(true));

				return builder.ToString();
			}
		}
	}
}
