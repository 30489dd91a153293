using System.Collections.Generic;

namespace Zenlatro.ServU.Admin
{
	/// <summary>
	/// Names the database tables that an ODBC domain reads its accounts from, as the
	/// '|'-separated list that OdbcDomainDefinitionSettings keeps.
	/// </summary>
	public class OdbcTables
	{
		private string[] entries;

		internal OdbcTables(string values)
		{
			entries = values.Split('|');
		}

		internal string[] GetEntries()
		{
			return entries;
		}
	}

	/// <summary>
	/// The SQL statements that an ODBC domain uses for its accounts.
	/// </summary>
	public class OdbcSqlTemplates
	{
		private Protocol.MultiValueMap vars;

		internal OdbcSqlTemplates(Protocol.MultiValueMap vars)
		{
			this.vars = vars;
		}

		/// <summary>
		/// Lists every account.
		/// </summary>
		public string ListAll { get; set; }

		/// <summary>
		/// Lists the accounts of one name.
		/// </summary>
		public string ListByName { get; set; }

		/// <summary>
		/// Lists the accounts of one name in order.
		/// </summary>
		public string ListByNameSorted { get; set; }

		/// <summary>
		/// Deletes an account.
		/// </summary>
		public string Delete { get; set; }

		/// <summary>
		/// Inserts an account.
		/// </summary>
		public string Insert { get; set; }

		/// <summary>
		/// Updates an account.
		/// </summary>
		public string Update { get; set; }
	}
}
