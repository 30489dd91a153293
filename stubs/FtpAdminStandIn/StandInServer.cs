/*
 * Stand-in for the administration side of the FTP server that Zenlatro.ServU.Admin talks to; the
 * real server is not on these machines. It listens on 127.0.0.1 at the port on its command line
 * (0 picks a free one), reads its accounts, limits, directory cache and domains from a settings
 * file (standin.settings beside it, or the second argument), and answers from its own state: the
 * blocked IP addresses that add, remove and flush change, its open connections and logged-in
 * users, and the directory cache. The wire format is the one at the top of FtpConnection.cs. The
 * request and key names are the tokens the library writes, copied as they are written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class StandInServer
{
	// Requests, as BlockedIPList, DirectoryCacheList, ServerStatus and WellKnownValues write them.
	const string GetBlockedIPs = "RwBFAFQAQgBBAE4ASQBOAEYATwA=";
	const string ServerCommand = "UwBFAFIAVgBFAFIAQwBPAE0ATQBBAE4ARAA=";
	const string GetCache = "RwBFAFQARABJAFIAQwBBAEMASABFAEkATgBGAE8A";
	const string FlushCache = "RABJAFIAQwBBAEMASABFAEYATABVAFMASAA=";
	const string GetStatus = "RwBFAFQAUwBUAEEAVABVAFMASQBOAEYATwA=";
	const string EnterMaintenance = "MAINTENANCE";
	const string ListDomains = "LISTDOMAINS";

	// Keys and values of the server command that BlockedIPList builds: the value under the empty key
	// tells an add (empty), a remove and a flush apart.
	const string IPKey = "SQBQAA==";
	const string TimeKey = "VABpAG0AZQA=";
	const string Unblock = "VQBuAEIAbABvAGMAawBJAFAA";
	const string FlushBlocks = "RgBsAHUAcwBoAEIAbABvAGMAawBJAFAA";

	// Keys of the replies, as the library reads them.
	const string BlockedIPKey = "SQBuAGYAbwA=";
	const string CacheHitRatioKey = "CacheHitRatio";
	const string CacheEntryKey = "QwBhAGMAaABlAEUAbgB0AHIAeQA=";
	const string DomainKey = "Domain";
	const string BandwidthKey = "UwB0AGEAdABCAGEAbgBkAHcAaQBkAHQAaAA=";
	const string MaxSocketsKey = "UwB0AGEAdABNAGEAeABTAG8AYwBrAGUAdABzAA==";
	const string CurrentSocketsKey = "UwB0AGEAdABDAHUAcgBTAG8AYwBrAGUAdABzAA==";
	const string TransfersKey = "UwB0AGEAdABUAHIAYQBuAHMAZgBlAHIAcwA=";
	const string MaxUsersKey = "UwB0AGEAdABNAGEAeABVAHMAZQByAHMA";
	const string LoggedInUsersKey = "UwB0AGEAdABUAG8AdABhAGwAVQBzAGUAcgBzAA==";
	const string AnonymousUsersKey = "UwB0AGEAdABBAG4AbwBuAFUAcwBlAHIAcwA=";
	const string NotificationTypeKey = "VAB5AHAAZQA=";
	const string NotificationIdKey = "SQBEAA==";
	const string NotificationUserKey = "VQBzAGUAcgA=";

	static readonly string[] Levels = { "system", "group", "domain", "readonly" };

	readonly Dictionary<string, string[]> accounts = new Dictionary<string, string[]>();
	readonly Dictionary<string, string> limits = new Dictionary<string, string>();
	readonly List<string> cache = new List<string>();
	readonly List<string> domains = new List<string>();
	readonly List<string> blockedIPs = new List<string>();
	readonly List<Session> sessions = new List<Session>();
	string notificationType;
	long notificationCount;
	TcpListener listener;

	class Session
	{
		public string User;
		public bool LoggedIn;
		public int Level = -1;
	}

	public StandInServer(IEnumerable<string> settings)
	{
		foreach (string line in settings)
		{
			int equals = line.IndexOf('=');
			if (line.StartsWith("#") || equals < 0)
				continue;
			string name = line.Substring(0, equals), value = line.Substring(equals + 1);
			if (name == "account")
				accounts[value.Split('|')[0]] = value.Split('|');
			else if (name == "cache")
				cache.Add(value);
			else if (name == "domain")
				domains.Add(value);
			else if (name == "notify")
				notificationType = value;
			else
				limits[name] = value;
		}
	}

	public static void Main(string[] args)
	{
		string settings = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "standin.settings");
		StandInServer server = new StandInServer(File.ReadAllLines(settings));
		Console.WriteLine("Listening on 127.0.0.1:" + server.Start(int.Parse(args[0])));
		Thread.Sleep(Timeout.Infinite);
	}

	/// <summary>Starts listening and returns the port.</summary>
	public int Start(int port)
	{
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		new Thread(Accept) { IsBackground = true }.Start();
		return ((IPEndPoint)listener.LocalEndpoint).Port;
	}

	public void Stop()
	{
		listener.Stop();
	}

	void Accept()
	{
		try
		{
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				new Thread(() => Serve(client)) { IsBackground = true }.Start();
			}
		}
		catch (SocketException)
		{
			// Stop() ends the listener.
		}
	}

	void Serve(TcpClient client)
	{
		Session session = new Session();
		lock (this)
			sessions.Add(session);
		try
		{
			using (client)
			{
				StreamReader reader = new StreamReader(client.GetStream(), new UTF8Encoding(false));
				StreamWriter writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { NewLine = "\r\n" };
				Reply(writer, 220, "Stand-in ready.");
				List<string> request;
				while ((request = ReadRequest(reader)) != null)
				{
					lock (this)
					{
						if (session.LoggedIn && notificationType != null)
							Reply(writer, 900, "Notification.", NotificationTypeKey + "\t" + notificationType,
								NotificationIdKey + "\t" + ++notificationCount, NotificationUserKey + "\t1");
						Answer(session, request, writer);
					}
				}
			}
		}
		catch (IOException)
		{
			// The client went away.
		}
		finally
		{
			lock (this)
				sessions.Remove(session);
		}
	}

	static List<string> ReadRequest(StreamReader reader)
	{
		List<string> lines = new List<string>();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			if (!line.StartsWith("-"))
			{
				lines.Add(line);
				return lines;
			}
			lines.Add(line.Substring(1));
		}
		return null;
	}

	static void Reply(StreamWriter writer, int code, string message, params string[] lines)
	{
		foreach (string line in lines)
			writer.WriteLine(code + "-" + line);
		writer.WriteLine(code + " " + message);
		writer.Flush();
	}

	void Answer(Session session, List<string> request, StreamWriter writer)
	{
		string command = request[0];
		Dictionary<string, string> values = new Dictionary<string, string>();
		foreach (string line in request.Skip(1))
			values[line.Split('\t')[0]] = line.Substring(line.IndexOf('\t') + 1);

		if (command.StartsWith("USER "))
		{
			session.User = command.Substring(5);
			// Every name gets 331 here, even a name with no account. An FTP server may also answer
			// USER with 230 when no password is needed, and FtpConnection.Connect handles that by
			// skipping PASS.
			Reply(writer, 331, "Password required.");
		}
		else if (command.StartsWith("PASS "))
		{
			string[] account;
			session.LoggedIn = session.User != null && accounts.TryGetValue(session.User, out account) && account[1] == command.Substring(5);
			if (session.LoggedIn)
				Reply(writer, 230, "Logged in.");
			else
				Reply(writer, 530, "Login incorrect.");
		}
		else if (!session.LoggedIn)
			Reply(writer, 530, "Log in first.");
		else if (command == EnterMaintenance)
		{
			session.Level = Array.IndexOf(Levels, accounts[session.User][2]);
			if (session.Level < 0)
				Reply(writer, 530, "Not an administrator.");
			else
				Reply(writer, 230 + session.Level, "Maintenance mode.");
		}
		else if (session.Level < 0)
			Reply(writer, 530, "Enter maintenance mode first.");
		else if (command == GetBlockedIPs)
			Reply(writer, 200, "Blocked IP addresses.", blockedIPs.Select(ip => BlockedIPKey + "\t" + ip).ToArray());
		else if (command == ServerCommand)
			AnswerServerCommand(session, values, writer);
		else if (command == GetCache)
		{
			long hits = cache.Sum(entry => long.Parse(entry.Split('|')[0]));
			List<string> lines = new List<string> { CacheHitRatioKey + "\t" + (cache.Count == 0 ? 0 : hits * 100 / (hits + cache.Count)) };
			lines.AddRange(cache.Select(entry => CacheEntryKey + "\t" + entry));
			Reply(writer, 200, "Directory cache.", lines.ToArray());
		}
		else if (command == FlushCache)
		{
			cache.Clear();
			Reply(writer, 200, "Directory cache flushed.");
		}
		else if (command == GetStatus)
			Reply(writer, 200, "Status.", Status());
		else if (command == ListDomains)
			Reply(writer, 200, "Domains.", domains.Select(domain => DomainKey + "\t" + domain).ToArray());
		else
			Reply(writer, 500, "Unknown command " + command + ".");
	}

	void AnswerServerCommand(Session session, Dictionary<string, string> values, StreamWriter writer)
	{
		string action;
		values.TryGetValue("", out action);
		if (Levels[session.Level] == "readonly")
			Reply(writer, 550, "A read-only administrator cannot change the server.");
		else if (action == "" && values.ContainsKey(IPKey) && values.ContainsKey(TimeKey))
		{
			if (!blockedIPs.Contains(values[IPKey]))
				blockedIPs.Add(values[IPKey]);
			Reply(writer, 220, "IP address blocked.");
		}
		else if (action == Unblock && blockedIPs.Remove(values.ContainsKey(IPKey) ? values[IPKey] : ""))
			Reply(writer, 220, "IP address unblocked.");
		else if (action == Unblock)
			Reply(writer, 550, "That IP address is not blocked.");
		else if (action == FlushBlocks)
		{
			blockedIPs.Clear();
			Reply(writer, 220, "Blocked IP addresses flushed.");
		}
		else
			Reply(writer, 501, "Unknown server command.");
	}

	string[] Status()
	{
		List<string> lines = new List<string>
		{
			CurrentSocketsKey + "\t" + sessions.Count,
			TransfersKey + "\t0", // the stand-in moves no files
			LoggedInUsersKey + "\t" + sessions.Count(s => s.LoggedIn),
			AnonymousUsersKey + "\t" + sessions.Count(s => s.LoggedIn && s.User == "anonymous"),
		};
		if (limits.ContainsKey("maxsockets"))
			lines.Add(MaxSocketsKey + "\t" + limits["maxsockets"]);
		if (limits.ContainsKey("maxusers"))
			lines.Add(MaxUsersKey + "\t" + limits["maxusers"]);
		if (limits.ContainsKey("bandwidth"))
			lines.Add(BandwidthKey + "\t" + limits["bandwidth"]);
		return lines.ToArray();
	}
}
