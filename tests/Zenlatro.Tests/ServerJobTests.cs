/*
 * Runs the server-facing objects of the admin library against the local server that StandIn runs:
 * license checks on Connect, blocked IP lists, the directory cache, server status, domains and a
 * printed report. Most tests reach the server through StandIn.Connect. The ITestOutputHelper that
 * xUnit passes in receives the printed report, so it appears in the test output. Several tests
 * connect a second time to read a list again, which checks that changes reached the server and
 * were not kept only in the local object.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Exceptions;
using Net;
using Xunit;
using Xunit.Abstractions;
using Zenlatro.ServU.Admin;

namespace Zenlatro.Tests
{
	public class ServerJobTests
	{
		private readonly ITestOutputHelper output;

		public ServerJobTests(ITestOutputHelper output)
		{
			this.output = output;
		}

		[Fact]
		public void ConnectRefusesWithoutAValidInstalledLicense()
		{
			using (var standIn = new StandIn())
			{
				// Connect checks the installed license. With no data installed, it is refused.
				AdminLicensingTests.Manager.UninstallLicenseData();
				Assert.Throws<NoInstalledLicenseException>(() => new Server().Connect("127.0.0.1", standIn.Port, "admin", "admin"));

				// Corporate data whose signature does not verify is also refused, so the check is
				// on validity and not only on the type.
				AdminLicensingTests.Install("Corporate", false, 0);
				try
				{
					Assert.Throws<NoInstalledLicenseException>(() => new Server().Connect("127.0.0.1", standIn.Port, "admin", "admin"));
				}
				finally
				{
					AdminLicensingTests.Manager.UninstallLicenseData();
				}
			}
		}

		[Fact]
		public void BlockedIPsAreAddedRemovedAndFlushed()
		{
			using (var standIn = new StandIn())
			{
				BlockedIPList blocked = standIn.Connect().BlockedIPs;
				Assert.Equal(0, blocked.Count);
				// Both range limits are accepted, and the list keeps the order in which addresses
				// were added.
				blocked.Add("10.0.0.1", BlockedIPList.MinutesToBlockMinValue);
				blocked.Add(IPAddress.Parse("10.0.0.2"), BlockedIPList.MinutesToBlockMaxValue);
				blocked.Add("10.0.0.3", 60);
				blocked.Add("10.0.0.4", 60);
				Assert.Equal(new[] { "10.0.0.1", "10.0.0.2", "10.0.0.3", "10.0.0.4" }, blocked.Cast<BlockedIP>().Select(ip => ip.IPAddress.ToString()));

				// Remove accepts an entry, an IPAddress or a string, and each form is used once
				// here.
				blocked.Remove(blocked["10.0.0.1"]);
				blocked.Remove(IPAddress.Parse("10.0.0.2"));
				blocked.Remove("10.0.0.3");
				Assert.Equal(IPAddress.Parse("10.0.0.4"), blocked[0].IPAddress);
				// A fresh connection sees one entry, so each Remove reached the server.
				Assert.Equal(1, standIn.Connect().BlockedIPs.Count);

				// Flush leaves the list empty.
				blocked.Flush();
				Assert.Equal(0, blocked.Count);
			}
		}

		[Fact]
		public void BlockedIPMinutesOutsideTheirRangeAreRefused()
		{
			using (var standIn = new StandIn())
			{
				BlockedIPList blocked = standIn.Connect().BlockedIPs;
				// Zero is below the minimum and Max+1 is above the maximum. A fresh connection
				// still sees an empty list, so neither value was added.
				Assert.Throws<ArgumentOutOfRangeException>(() => blocked.Add("10.0.0.1", 0));
				Assert.Throws<ArgumentOutOfRangeException>(() => blocked.Add("10.0.0.1", BlockedIPList.MinutesToBlockMaxValue + 1));
				Assert.Equal(0, standIn.Connect().BlockedIPs.Count);
			}
		}

		[Fact]
		public void ServerErrorRepliesSurfaceAsServUErrorException()
		{
			using (var standIn = new StandIn())
			{
				BlockedIPList blocked = standIn.Connect("viewer").BlockedIPs;
				// The viewer account is read-only, so the server answers 550 and that reply text
				// appears in the exception message.
				var error = Assert.Throws<ServUErrorException>(() => blocked.Add("10.0.0.1", 60));
				Assert.Contains("550 A read-only administrator cannot change the server.", error.Message);

				// Removing an address that is not blocked goes to the server, which answers 550.
				error = Assert.Throws<ServUErrorException>(() => standIn.Connect().BlockedIPs.Remove("10.0.0.9"));
				Assert.Contains("550 That IP address is not blocked.", error.Message);
			}
		}

		[Fact]
		public void DirectoryCacheListsItsEntriesAndHitRateAndFlushes()
		{
			using (var standIn = new StandIn())
			{
				DirectoryCacheList cache = standIn.Connect().DirectoryCache;
				Assert.Equal(2, cache.Count);
				Assert.Equal(new DirectoryCacheEntry(12, 30, 4096, "/pub", "admin", "127.0.0.1:21"), cache[0]);
				Assert.Equal("/incoming", cache[1].Path);
				// 15 hits and one miss for each of the 2 entries.
				Assert.Equal(0.88F, cache.CacheHitRate);

				cache.Flush();
				Assert.Equal(0, cache.Count);
				Assert.Equal(0F, cache.CacheHitRate);
			}
		}

		[Fact]
		public void StatusReportsTheServersCountersAndBandwidth()
		{
			using (var standIn = new StandIn())
			{
				Server server = standIn.Connect();
				// A second, anonymous session is opened so the counts include it: two sockets, two
				// logged-in users, one of them anonymous.
				new SessionConnection().Connect("127.0.0.1", standIn.Port, "anonymous", "guest@example.org");
				ServerStatus status = server.Status;
				Assert.Equal(100, status.MaxSockets);
				Assert.Equal(2, status.CurrentSocketsCount);
				Assert.Equal(0, status.CurrentTransfersCount);
				Assert.Equal(50, status.MaxConcurrentUsers);
				Assert.Equal(2, status.CurrentLoggedInUsersCount);
				Assert.Equal(1, status.CurrentAnonymousLoggedInUsersCount);
				Assert.Equal(new long[] { 1048576, 524288 }, status.Bandwidth.Values);
			}
		}

		[Fact]
		public void StatusLacksWhatTheServerDidNotSend()
		{
			// Empty maxsockets and bandwidth options leave those fields out of the status. An
			// absent int property throws PropertyNotDefinedException, an absent Bandwidth reads
			// null, and the other fields still read normally.
			using (var standIn = new StandIn("maxsockets=", "bandwidth="))
			{
				ServerStatus status = standIn.Connect().Status;
				Assert.Throws<PropertyNotDefinedException>(() => status.MaxSockets);
				Assert.Null(status.Bandwidth);
				Assert.Equal(50, status.MaxConcurrentUsers);
			}
		}

		[Fact]
		public void DomainsAreReadFromTheirSummaries()
		{
			using (var standIn = new StandIn())
			{
				var domains = standIn.Connect().Domains;
				Assert.Equal(2, domains.Count);
				Domain main = domains[0];
				Assert.Equal("Main", main.Name);
				Assert.Equal(IPAddress.Loopback, main.IPAddress);
				Assert.Equal(21, main.Port);
				Assert.Equal(1, main.Id);
				Assert.Equal(5, main.UsersCount);
				Assert.Equal(1, main.GroupsCount);
				Assert.Equal(DomainPersistenceType.IniFile, main.PersistenceType);
				Assert.Equal(DomainConnectionSecurityType.NoEncryption, main.ConnectionSecurity);
				Assert.True(main.Online);
				Assert.Equal("Archive", domains[1].Name);
				Assert.Equal(DomainConnectionSecurityType.ExplicitEncryption, domains[1].ConnectionSecurity);
				Assert.False(domains[1].Online);

				Assert.NotNull(main.Settings);
				DomainLog log = main.Log;
				// Log is cached: reading it twice gives the same object, and after Dispose a new
				// one is made.
				Assert.Same(log, main.Log);
				main.Dispose();
				Assert.NotSame(log, main.Log);
			}
		}

		[Fact]
		public void DomainSettingsAndLogNeedADomainAdministrator()
		{
			using (var standIn = new StandIn())
			{
				Domain domain = standIn.Connect("groupadmin").Domains[0];
				// A group administrator can read Definition, but Settings and Log need elevation.
				Assert.Throws<ElevationRequiredException>(() => domain.Settings);
				Assert.Throws<ElevationRequiredException>(() => domain.Log);
				Assert.NotNull(domain.Definition);
			}
		}

		[Fact]
		public void ExamplePrintsTheServerReport()
		{
			using (var standIn = new StandIn())
			{
				Server server = standIn.Connect();
				server.BlockedIPs.Add("10.0.0.7", 30);
				var report = new StringWriter();
				// The report is written to a StringWriter and copied to the test output. The
				// asserts match the login line, the added blocked IP indented by two spaces, and
				// the line for the Main domain.
				ServerReport.Print(server, report);
				output.WriteLine(report.ToString());
				Assert.Contains("Logged in as: SystemAdministrator", report.ToString());
				Assert.Contains("  10.0.0.7", report.ToString());
				Assert.Contains("  Main 127.0.0.1:21 online", report.ToString());
			}
		}
	}
}
