using System;
using Net;

namespace Zenlatro.ServU.Admin
{
	/// <summary>
	/// Base of the parts of a domain that Domain hands on: each keeps the connection and the domain
	/// it belongs to. Nothing in this library reads or changes them yet.
	/// </summary>
	public abstract class DomainPart
	{
		private SessionConnection connection;
		private Domain domain;

		internal DomainPart(SessionConnection connection, Domain domain)
		{
			this.connection = connection;
			this.domain = domain;
		}
	}

	/// <summary>
	/// Represents the definition of a domain.
	/// </summary>
	public class DomainDefinition : DomainPart
	{
		internal DomainDefinition(SessionConnection connection, Domain domain)
			: base(connection, domain)
		{
		}
	}

	/// <summary>
	/// Represents the settings of a domain.
	/// </summary>
	public class DomainSettings : DomainPart
	{
		internal DomainSettings(SessionConnection connection, Domain domain)
			: base(connection, domain)
		{
		}
	}

	/// <summary>
	/// Represents the user activity of a domain.
	/// </summary>
	public class UserActivityList : DomainPart
	{
		internal UserActivityList(SessionConnection connection, Domain domain)
			: base(connection, domain)
		{
		}
	}

	/// <summary>
	/// Represents the log of a domain.
	/// </summary>
	public class DomainLog : DomainPart, IDisposable
	{
		internal DomainLog(SessionConnection connection, Domain domain)
			: base(connection, domain)
		{
		}

		/// <summary>
		/// Releases the log; it holds nothing that needs closing yet.
		/// </summary>
		public void Dispose()
		{
		}
	}

	/// <summary>
	/// Represents the user accounts of a domain.
	/// </summary>
	public class UserAccountList : DomainPart
	{
		internal UserAccountList(SessionConnection connection, Domain domain)
			: base(connection, domain)
		{
		}
	}

	/// <summary>
	/// Represents the user groups of a domain.
	/// </summary>
	public class GroupList : DomainPart
	{
		internal GroupList(SessionConnection connection, Domain domain)
			: base(connection, domain)
		{
		}
	}
}
