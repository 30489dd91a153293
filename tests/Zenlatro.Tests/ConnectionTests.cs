using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using App.Commands;
using App.DomainLogs;
using Errors;
using Net;
using Ranges;
using Responses;
using UserLogs;
using Xunit;
using Zenlatro.ServU.Admin;

namespace Zenlatro.Tests
{
	public class ConnectionTests
	{
		[Theory]
		[InlineData("admin", UserAccountAdministratorType.SystemAdministrator)]
		[InlineData("groupadmin", UserAccountAdministratorType.GroupAdministrator)]
		[InlineData("domainadmin", UserAccountAdministratorType.DomainAdministrator)]
		[InlineData("viewer", UserAccountAdministratorType.ReadOnlySystemAdministrator)]
		public void LogsInAndReadsTheAdministratorLevel(string user, UserAccountAdministratorType expected)
		{
			using (var standIn = new StandIn("account=domainadmin|domainadmin|domain"))
			{
				Assert.Equal(expected, standIn.Connect(user).AdministratorType);
			}
		}

		[Fact]
		public void LoginFailuresRaiseTheirOwnExceptions()
		{
			using (var standIn = new StandIn())
			{
				var server = new Server();
				Assert.Throws<ServURejectedUsernameOrPasswordException>(() => server.ConnectAsAdministrator("127.0.0.1", standIn.Port, "admin", "wrong"));
				Assert.Throws<ServURejectedUsernameOrPasswordException>(() => server.ConnectAsAdministrator("127.0.0.1", standIn.Port, "nobody", "nobody"));
				Assert.Throws<CouldNotEnterSiteMaintenanceModeException>(() => standIn.Connect("guest"));
			}

			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			Assert.Throws<CouldNotConnectToServUException>(() => new Server().ConnectAsAdministrator("127.0.0.1", closedPort, "admin", "admin"));
		}

		[Fact]
		public void ServerIsUnusableBeforeConnectAndAfterDisconnect()
		{
			using (var standIn = new StandIn())
			{
				Assert.Throws<NotConnectedToServUServerException>(() => new Server().Status);
				Server server = standIn.Connect();
				server.Disconnect();
				Assert.Throws<NotConnectedToServUServerException>(() => server.BlockedIPs);
				Assert.Throws<NotConnectedToServUServerException>(() => server.Disconnect());
			}
		}

		[Fact]
		public void ReplyOutsideTheExpectedCodesThrowsServerResponseException()
		{
			using (var standIn = new StandIn())
			{
				var session = new SessionConnection();
				session.Connect("127.0.0.1", standIn.Port, "admin", "admin");
				Assert.Throws<PoolFaults.WorkerPoolStoppedException>(() => session.SendCommand(new ValidationReport("LISTDOMAINS", 200)));
				Assert.NotNull(session.Login());

				var request = new ValidationReport("NOSUCHCOMMAND", 200);
				var error = Assert.Throws<ServerResponseException>(() => session.SendCommand(request));
				Assert.Equal(500, error.GetResponse().GetStatusCode());
				Assert.Contains("Unknown command NOSUCHCOMMAND.", error.Message);
				Assert.Throws<ServerResponseException>(() => session.SendCommand(new ValidationReport("LISTDOMAINS", 201, 299)));
			}
			Assert.True(new IntRange(200, 299).Covers(new IntRange(230, 233)));
			Assert.False(new IntRange(230, 233).Covers(new IntRange(200, 299)));
		}

		[Fact]
		public void CouldNotConnectToFtpServerExceptionSerializesWithAndWithoutAResponse()
		{
			var formatter = new BinaryFormatter();
			foreach (var error in new[] { new CouldNotConnectToFtpServerException("no site"), new CouldNotConnectToFtpServerException("no site", new ResponseChain()) })
			{
				using (var stream = new MemoryStream())
				{
					formatter.Serialize(stream, error);
					stream.Position = 0;
					Assert.Equal("no site", ((Exception)formatter.Deserialize(stream)).Message);
				}
			}
		}

		[Fact]
		public void NotificationsAreTakenOutOfTheReplies()
		{
			using (var standIn = new StandIn("notify=" + UserLogEntry.SpyLogType))
			{
				var session = new SessionConnection();
				session.IgnoreLogId(1);
				session.Connect("127.0.0.1", standIn.Port, "admin", "admin");
				Assert.Equal(230, session.Login().GetStatusCode());
				Assert.True(session.ContainsUserLog(1));
				Assert.Equal(2, session.SendCommand(new ValidationReport("LISTDOMAINS", 200)).BuildStatusMap().GetValues("Domain").Count);
				Assert.False(session.ContainsUserLog(2));
				Assert.Single(session.RemoveUserLogs(1));
			}

			using (var standIn = new StandIn("notify=" + DomainLogReply.DomainLogType))
			{
				var session = new SessionConnection();
				session.Connect("127.0.0.1", standIn.Port, "admin", "admin");
				Assert.Equal(230, session.Login().GetStatusCode());
				Assert.True(session.ContainsDomainLog(1));
				Assert.Equal(1, session.RemoveDomainLog(1).GetReplyId());
			}

			using (var standIn = new StandIn("notify=SysopMessage"))
			{
				Server server = standIn.Connect();
				Assert.Equal(2, server.Domains.Count);
				Assert.Equal(1, server.Status.CurrentLoggedInUsersCount);
			}
		}
	}
}
