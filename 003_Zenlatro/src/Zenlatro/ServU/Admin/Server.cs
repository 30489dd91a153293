using System;
using System.Collections.Generic;
using App.Commands;
using Errors;
using Net;
using Zenlatro.Licensing;
using Zenlatro.ServU.Admin.Licensing;

namespace Zenlatro.ServU.Admin
{
	/// <summary>
	/// A connection to a server as an administrator, and the entry to everything this library
	/// administers on it.
	/// </summary>
	public class Server
	{
		private const string DomainKey = "Domain";

		private SessionConnection connection;

		/// <summary>
		/// Connects to the server and logs in as an administrator.
		/// </summary>
		/// <exception cref="NoInstalledLicenseException">No valid license of this library is installed.</exception>
		/// <exception cref="CouldNotConnectToServUException">Nothing answers at host and port.</exception>
		/// <exception cref="ServURejectedUsernameOrPasswordException">The server refused the user name or password.</exception>
		/// <exception cref="CouldNotEnterSiteMaintenanceModeException">The user is no administrator.</exception>
		public void Connect(string host, int port, string userName, string password)
		{
			if (!new ZenlatroLicenseManager(LicenseUtil.LICENSING_PRODUCT_NAME).IsValidLicenseInstalled())
			{
				throw new NoInstalledLicenseException();
			}
			ConnectAsAdministrator(host, port, userName, password);
		}

		/// <summary>
		/// Does the work of Connect once the license is checked.
		/// </summary>
		internal void ConnectAsAdministrator(string host, int port, string userName, string password)
		{
			SessionConnection session = new SessionConnection();
			session.Connect(host, port, userName, password);
			if (session.Login() == null)
			{
				session.Close();
				throw new CouldNotEnterSiteMaintenanceModeException("The user " + userName + " is not an administrator of the server.");
			}
			connection = session;
		}

		/// <summary>
		/// Closes the connection.
		/// </summary>
		public void Disconnect()
		{
			GetConnection().Close();
			connection = null;
		}

		/// <summary>
		/// Gets the administrator level of the user logged in.
		/// </summary>
		public UserAccountAdministratorType AdministratorType
		{
			get { return GetConnection().GetAdministratorType(); }
		}

		/// <summary>
		/// Gets the list of blocked IP addresses, read from the server.
		/// </summary>
		public BlockedIPList BlockedIPs
		{
			get { return new BlockedIPList(GetConnection()); }
		}

		/// <summary>
		/// Gets the directory cache, read from the server.
		/// </summary>
		public DirectoryCacheList DirectoryCache
		{
			get { return new DirectoryCacheList(GetConnection()); }
		}

		/// <summary>
		/// Gets the status of the server.
		/// </summary>
		public ServerStatus Status
		{
			get { return new ServerStatus(GetConnection()); }
		}

		/// <summary>
		/// Gets the domains of the server, read from the server.
		/// </summary>
		public List<Domain> Domains
		{
			get
			{
				SessionConnection session = GetConnection();
				List<Domain> domains = new List<Domain>();
				try
				{
					foreach (string summary in session.SendCommand(new ValidationReport("LISTDOMAINS", 200)).BuildStatusMap().GetValues(DomainKey))
					{
						domains.Add(new Domain(session, summary));
					}
				}
				catch (ServerResponseException ex)
				{
					throw new ServUErrorException(Environment.NewLine + "When attempting to list the domains, the server responded with an error:", ex);
				}
				return domains;
			}
		}

		private SessionConnection GetConnection()
		{
			if (connection == null)
			{
				throw new NotConnectedToServUServerException("Connect to a server first.");
			}
			return connection;
		}
	}
}
