namespace Zenlatro.ServU.Admin
{
	/// <summary>
	/// Base class for Settings classes that are writeable.
	/// </summary>
	/// <remarks>
	/// Base class for Settings classes that are writeable - ie GlobalSettings, ServerSettings, DomainSettings,
	/// UserGroupSettings and UserAccountSettings.
	/// </remarks>
	public abstract class WriteableSettings : ReadableSettings
	{
		#region Constructors

		internal WriteableSettings(Net.SessionConnection connection)
			: base(connection)
		{
		}

		internal WriteableSettings(Net.SessionConnection connection, bool dontLoad)
			: base(connection, dontLoad)
		{
		}

		#endregion // Constructors

		/// <summary>
		/// Saves the settings held in this instance to the Serv-U server.
		/// </summary>
		/// <remarks>
		/// The settings will be reloaded after this function has completed.
		/// </remarks>
		public void Save()
		{
			SaveData();
			Load();
		}

		/// <summary>
		/// Sets the internal state of these settings from another instance.
		/// </summary>
		/// <param name="instanceToCopyStateFrom">The instance to copy the state from.</param>
		/// <remarks>
		/// Sets the internal state of these settings from another instance.  NOT FOR PUBLIC USE.
		/// </remarks>
		public abstract void SetStateFromInstance(WriteableSettings instanceToCopyStateFrom);

		/// <summary>
		/// Saves the internal information out to the communications object.
		/// </summary>
		/// <remarks>
		/// Saves the internal information out to the communications object which will then save it back
		/// to the Serv-U server itself. NOT FOR PUBLIC USE - always use base.Save();
		/// </remarks>
		protected internal abstract void SaveData();
	}
}
