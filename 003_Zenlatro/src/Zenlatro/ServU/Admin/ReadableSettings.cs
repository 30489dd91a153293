using Net;

namespace Zenlatro.ServU.Admin
{
	/// <summary>
	/// Base class for settings and lists that are read from the server.
	/// </summary>
	public abstract class ReadableSettings
	{
		private SessionConnection connection;

		/// <summary>
		/// Keeps the connection and loads the data at once.
		/// </summary>
		internal ReadableSettings(SessionConnection connection)
			: this(connection, false)
		{
		}

		/// <summary>
		/// Keeps the connection, and loads the data unless dontLoad is set, for derived classes that
		/// load once their own fields exist.
		/// </summary>
		internal ReadableSettings(SessionConnection connection, bool dontLoad)
		{
			this.connection = connection;
			if (!dontLoad)
			{
				Load();
			}
		}

		internal SessionConnection GetConnection()
		{
			return connection;
		}

		/// <summary>
		/// Reads the data from the server again.
		/// </summary>
		public void Load()
		{
			LoadData();
		}

		/// <summary>
		/// Reads the data from the server.
		/// </summary>
		protected internal abstract void LoadData();
	}
}
