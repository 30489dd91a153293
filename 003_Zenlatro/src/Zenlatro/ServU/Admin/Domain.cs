using System;
using System.Net;
using System.Text;
using AdminValueConversion;
using Exceptions;
using Net;

namespace Zenlatro.ServU.Admin
{
	public class Domain : IDisposable
	{
		private SessionConnection connection;

		private string name;

		private IPAddress ipAddress;

		private int port;

		private long id;

		private int usersCount;

		private int groupsCount;

		private DomainPersistenceType persistenceType;

		private DomainConnectionSecurityType connectionSecurity;

		private bool online;

		private DomainDefinition definition;

		private DomainSettings settings;

		private UserActivityList activity;

		private DomainLog log;

		private UserAccountList userAccounts;

		private GroupList groups;

		internal Domain(SessionConnection connection, string value)
			: this(connection, value.Split(new char[] { '|' }))
		{
		}

		internal Domain(SessionConnection connection, string[] values)
		{
			this.connection = connection;
			if (values.Length < 9)
			{
				throw new ArgumentException(StringUtil.DecodeBase64("QQAgAGQAbwBtAGEAaQBuACAAYwBhAG4AIABvAG4AbAB5ACAAYgBlACAAYwBvAG4AcwB0AHIAdQBjAHQAZQBkACAAZgByAG8AbQAgAGEAbgAgAGEAcgByAGEAeQAgAG8AZgAgAGEAdAAgAGwAZQBhAHMAdAAgADkAIABzAHQAcgBpAG4AZwBzAC4A"));
			}
			name = values[0];
			ipAddress = IPAddress.Parse(values[1]);
			port = ValueConverter.ParseInt(values[2]);
			id = ValueConverter.ParseLong(values[3]);
			usersCount = ValueConverter.ParseInt(values[4]);
			groupsCount = ValueConverter.ParseInt(values[5]);
			persistenceType = (DomainPersistenceType)ValueConverter.ParseInt(values[6]);
			connectionSecurity = (DomainConnectionSecurityType)ValueConverter.ParseInt(values[7]);
			online = ValueConverter.ParseBool(values[8]);
		}

		public string Name
		{
			get
			{
				return name;
			}
		}

		public IPAddress IPAddress
		{
			get
			{
				return ipAddress;
			}
		}

		public int Port
		{
			get
			{
				return port;
			}
		}

		public long Id
		{
			get
			{
				return id;
			}
		}

		public int UsersCount
		{
			get
			{
				return usersCount;
			}
		}

		public int GroupsCount
		{
			get
			{
				return groupsCount;
			}
		}

		public DomainPersistenceType PersistenceType
		{
			get
			{
				return persistenceType;
			}
		}

		public DomainConnectionSecurityType ConnectionSecurity
		{
			get
			{
				return connectionSecurity;
			}
		}

		public bool Online
		{
			get
			{
				return online;
			}
		}

		internal string ToSummaryString()
		{
			StringBuilder stringBuilder = new StringBuilder(19);
			stringBuilder.Append(Name);
			stringBuilder.Append(StringUtil.DecodeBase64("fAA="));
			stringBuilder.Append(IPAddress.ToString());
			stringBuilder.Append(StringUtil.DecodeBase64("fAA="));
			stringBuilder.Append(ValueConverter.FormatInt(Port));
			stringBuilder.Append(StringUtil.DecodeBase64("fAA="));
			stringBuilder.Append(ValueConverter.FormatLong(Id));
			stringBuilder.Append(StringUtil.DecodeBase64("fAA="));
			stringBuilder.Append(ValueConverter.FormatInt(UsersCount));
			stringBuilder.Append(StringUtil.DecodeBase64("fAA="));
			stringBuilder.Append(ValueConverter.FormatInt(GroupsCount));
			stringBuilder.Append(StringUtil.DecodeBase64("fAA="));
			stringBuilder.Append(ValueConverter.FormatInt((int)PersistenceType));
			stringBuilder.Append(StringUtil.DecodeBase64("fAA="));
			stringBuilder.Append(ValueConverter.FormatInt((int)ConnectionSecurity));
			stringBuilder.Append(StringUtil.DecodeBase64("fAA="));
			stringBuilder.Append(ValueConverter.FormatBool(Online));
			return stringBuilder.ToString();
		}

		public DomainDefinition Definition
		{
			get
			{
				if (definition == null)
				{
					definition = new DomainDefinition(connection, this);
				}
				return definition;
			}
		}

		public DomainSettings Settings
		{
			get
			{
				if (connection.GetAdministratorType() != UserAccountAdministratorType.SystemAdministrator && connection.GetAdministratorType() != UserAccountAdministratorType.DomainAdministrator && connection.GetAdministratorType() != UserAccountAdministratorType.ReadOnlySystemAdministrator)
				{
					throw new ElevationRequiredException();
				}
				if (settings == null)
				{
					settings = new DomainSettings(connection, this);
				}
				return settings;
			}
		}

		public UserActivityList Activity
		{
			get
			{
				if (activity == null)
				{
					activity = new UserActivityList(connection, this);
				}
				return activity;
			}
		}

		public DomainLog Log
		{
			get
			{
				if (connection.GetAdministratorType() != UserAccountAdministratorType.SystemAdministrator && connection.GetAdministratorType() != UserAccountAdministratorType.DomainAdministrator && connection.GetAdministratorType() != UserAccountAdministratorType.ReadOnlySystemAdministrator)
				{
					throw new ElevationRequiredException();
				}
				if (log == null)
				{
					log = new DomainLog(connection, this);
				}
				return log;
			}
		}

		public UserAccountList UserAccounts
		{
			get
			{
				if (userAccounts == null)
				{
					userAccounts = new UserAccountList(connection, this);
				}
				return userAccounts;
			}
		}

		public GroupList Groups
		{
			get
			{
				if (groups == null)
				{
					groups = new GroupList(connection, this);
				}
				return groups;
			}
		}

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing && log != null)
			{
				log.Dispose();
				log = null;
			}
		}
	}
}
