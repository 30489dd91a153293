/*
 * The TCP control connection to the server, and its wire format. Every text line ends with CRLF.
 * - A request is the lines of a ValidationReport in order; each line but the last starts with '-'.
 *   A line is a plain command or message, or a key, a TAB and a value (ProtocolLine).
 * - A reply is zero or more lines "ddd-text" and one last line "ddd text", ddd being its status
 *   code; key and value lines take the same form as in a request.
 * - A reply with code 900 is a notification, which the server may send before the reply to a
 *   request: the replies are read until one with another code, one ResponseChain link per reply,
 *   and FilterResponse gets the whole chain.
 * - Logging in: the server greets, "USER name" is answered with 331, then "PASS password" with 230,
 *   or with another code when the name or password is refused.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using App.Commands;
using App.Protocol;
using Responses;
using Zenlatro.ServU.Admin;

namespace FtpClient
{
	internal class FtpConnection
	{
		protected const int NotificationCode = 900;

		private TcpClient client;
		private StreamReader reader;
		private StreamWriter writer;

		/// <summary>
		/// Opens the control connection, reads the greeting and logs the user in.
		/// </summary>
		internal void Connect(string host, int port, string userName, string password)
		{
			try
			{
				client = new TcpClient(host, port);
			}
			catch (SocketException ex)
			{
				throw new CouldNotConnectToServUException("Could not connect to " + host + ":" + port + ".", ex);
			}
			reader = new StreamReader(client.GetStream(), new UTF8Encoding(false));
			writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false));
			writer.NewLine = "\r\n";
			FilterResponse(ReadReplies());
			ResponseChain response = Exchange(new ValidationReport("USER " + userName));
			if (response.GetStatusCode() == 331)
			{
				response = Exchange(new ValidationReport("PASS " + password));
			}
			if (response.GetStatusCode() != 230)
			{
				Close();
				throw new ServURejectedUsernameOrPasswordException(response.ToString());
			}
		}

		internal void Close()
		{
			client.Close();
		}

		internal virtual ResponseChain SendCommand(ValidationReport request)
		{
			return Exchange(request);
		}

		/// <summary>
		/// Receives every reply read for a request, notifications included, and returns the chain
		/// that the request's sender gets.
		/// </summary>
		protected virtual ResponseChain FilterResponse(ResponseChain response)
		{
			return response;
		}

		private ResponseChain Exchange(ValidationReport request)
		{
			foreach (ProtocolLine line in request.Entries())
			{
				writer.WriteLine((line.IsLastLine() ? "" : "-") + line);
			}
			writer.Flush();
			return FilterResponse(ReadReplies());
		}

		private ResponseChain ReadReplies()
		{
			ResponseChain first = null;
			ResponseChain last = null;
			while (true)
			{
				ResponseChain reply = new ResponseChain();
				string line;
				do
				{
					line = reader.ReadLine();
					if (line == null)
					{
						throw new IOException("The server closed the connection.");
					}
					reply.AddLine(int.Parse(line.Substring(0, 3)), line.Substring(4));
				}
				while (line[3] == '-');

				if (first == null)
				{
					first = reply;
				}
				else
				{
					last.SetNext(reply);
				}
				last = reply;
				if (reply.GetStatusCode() != NotificationCode)
				{
					return first;
				}
			}
		}
	}
}
