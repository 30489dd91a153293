using System;
using System.IO;
using System.Linq;
using Xunit;
using Zenlatro.ServU.Admin;

// Registry and servers are shared by the tests: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zenlatro.Tests
{
	/// <summary>
	/// Starts the stand-in server in stubs/ on a free port, with its shipped settings changed by the
	/// given lines: "name=" drops every setting of that name, any other line is added.
	/// </summary>
	internal sealed class StandIn : IDisposable
	{
		private readonly StandInServer server;

		internal StandIn(params string[] changes)
		{
			var settings = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "standin.settings"))
				.Where(line => !changes.Any(change => change.EndsWith("=") && line.StartsWith(change)))
				.Concat(changes.Where(change => !change.EndsWith("=")));
			server = new StandInServer(settings);
			Port = server.Start(0);
		}

		internal int Port { get; }

		/// <summary>
		/// Connects through Server's start behind the license check.
		/// </summary>
		internal Server Connect(string user = "admin")
		{
			var connection = new Server();
			connection.ConnectAsAdministrator("127.0.0.1", Port, user, user);
			return connection;
		}

		public void Dispose()
		{
			server.Stop();
		}
	}
}
