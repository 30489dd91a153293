/*
 * Example: connects to a server as an administrator and prints its status counters, blocked IP
 * addresses, directory cache and domains.
 * Usage: mono ServerReport.exe HOST PORT USER PASSWORD
 */
using System;
using System.IO;
using Zenlatro.ServU.Admin;

public static class ServerReport
{
	public static int Main(string[] args)
	{
		Server server = new Server();
		// Every failure inside Connect ends the program with exit code 1. A missing license is
		// caught first so it gets its own message. Anything else gets the exception's message: an
		// unreachable host, a refused name or password, a user who is not an administrator, or too
		// few or malformed arguments.
		try
		{
			// An int.Parse failure or a missing argument is thrown inside the try. It is reported
			// through the general catch as "Could not connect".
			server.Connect(args[0], int.Parse(args[1]), args[2], args[3]);
		}
		catch (NoInstalledLicenseException)
		{
			Console.Error.WriteLine("Refused: no valid license of the admin library is installed.");
			return 1;
		}
		catch (Exception e)
		{
			Console.Error.WriteLine("Could not connect: " + e.Message);
			return 1;
		}
		Print(server, Console.Out);
		server.Disconnect();
		return 0;
	}

	public static void Print(Server server, TextWriter output)
	{
		// Each Server property getter builds a new object and reads it from the server. Status is
		// kept in a local so that all the counters printed below come from one reading.
		// BlockedIPs, DirectoryCache and Domains each send their own request when they are read.
		ServerStatus status = server.Status;
		output.WriteLine("Logged in as: " + server.AdministratorType);
		output.WriteLine("Sockets: " + status.CurrentSocketsCount + " open of " + status.MaxSockets);
		output.WriteLine("Users: " + status.CurrentLoggedInUsersCount + " logged in (" + status.CurrentAnonymousLoggedInUsersCount + " anonymous) of " + status.MaxConcurrentUsers);
		output.WriteLine("Transfers: " + status.CurrentTransfersCount);
		// Bandwidth prints through BandwidthInfo.ToString as the figures joined by '|', in the
		// order the server sent them.
		output.WriteLine("Bandwidth: " + (status.Bandwidth == null ? "not reported" : status.Bandwidth.ToString()));

		BlockedIPList blockedIPs = server.BlockedIPs;
		output.WriteLine("Blocked IP addresses: " + blockedIPs.Count);
		foreach (BlockedIP blockedIP in blockedIPs)
		{
			output.WriteLine("  " + blockedIP.IPAddress);
		}

		DirectoryCacheList cache = server.DirectoryCache;
		// "P0" writes the rate as a whole percentage in the current culture, so a rate of 0.75
		// prints as 75 percent.
		output.WriteLine("Directory cache: " + cache.Count + " entries, hit rate " + cache.CacheHitRate.ToString("P0"));
		foreach (DirectoryCacheEntry entry in cache)
		{
			output.WriteLine("  " + entry);
		}

		output.WriteLine("Domains:");
		foreach (Domain domain in server.Domains)
		{
			output.WriteLine("  " + domain.Name + " " + domain.IPAddress + ":" + domain.Port + (domain.Online ? " online" : " offline"));
		}
	}
}
