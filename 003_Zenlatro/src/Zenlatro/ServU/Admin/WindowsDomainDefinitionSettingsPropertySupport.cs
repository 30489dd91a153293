using Zenlatro.ServU.Admin.Support;

namespace Zenlatro.ServU.Admin
{
	/// <summary>
	/// Property support class for editing a Windows domain definition from user group and user account settings.
	/// </summary>
	/// <remarks>
	/// Enabled settings in the DomainDefinitionSettingsPropertySupport for editing a Windows domain definition
	/// from user group or user account settings.
	/// </remarks>
	public class WindowsDomainDefinitionSettingsPropertySupport
	{
		#region Private Fields

		private Protocol.MultiValueMap _vars;

		#endregion // Private Fields

		#region Constructors

		internal WindowsDomainDefinitionSettingsPropertySupport(Protocol.MultiValueMap vars)
		{
			_vars = vars;
		}

		#endregion // Constructors

		/// <summary>
		/// Determines whether the LockUserInHomeDirectory setting is available when editing these settings.
		/// </summary>
		public bool LockUserInHomeDirectory
		{
			get { return _vars.HasKey(Keys.LockUserInHomeDirectory); }
		}

		/// <summary>
		/// Determines whether the RequireSecureConnection setting is available when editing these settings.
		/// </summary>
		public bool RequireSecureConnection
		{
			get { return _vars.HasKey(StringUtil.DecodeBase64("TgBlAGUAZABTAGUAYwB1AHIAZQA=")); }
		}

		/// <summary>
		/// Determines whether the HideHiddenFilesAndDirectories setting is available when editing these settings.
		/// </summary>
		public bool HideHiddenFilesAndDirectories
		{
			get { return _vars.HasKey(StringUtil.DecodeBase64("SABpAGQAZQBIAGkAZABkAGUAbgA=")); }
		}

		/// <summary>
		/// Determines whether the MaxConcurrentLoginsFromTheSameIPAddress setting is available when editing
		/// these settings.
		/// </summary>
		public bool MaxConcurrentLoginsFromTheSameIPAddress
		{
			get { return (_vars.HasKey(Keys.MaxConcurrentLoginsFromTheSameIPAddress)); }
		}

		/// <summary>
		/// Determines whether the MaxUploadSpeed setting is available when editing these settings.
		/// </summary>
		public bool MaxUploadSpeed
		{
			get { return (MaxUploadSpeedInBytesPerSecond); }
		}

		/// <summary>
		/// Determines whether the MaxUploadSpeedInBytesPerSecond setting is available when editing these settings.
		/// </summary>
		public bool MaxUploadSpeedInBytesPerSecond
		{
			get { return (_vars.HasKey(Keys.MaxUploadSpeedInBytesPerSecond)); }
		}

		/// <summary>
		/// Determines whether the MaxDownloadSpeed setting is available when editing these settings.
		/// </summary>
		public bool MaxDownloadSpeed
		{
			get { return (MaxDownloadSpeedInBytesPerSecond); }
		}

		/// <summary>
		/// Determines whether the MaxDownloadSpeedInBytesPerSecond setting is available when editing these settings.
		/// </summary>
		public bool MaxDownloadSpeedInBytesPerSecond
		{
			get { return _vars.HasKey(StringUtil.DecodeBase64("UwBwAGUAZQBkAEwAaQBtAGkAdABEAG8AdwBuAA==")); }
		}

		/// <summary>
		/// Determines whether the IdleTimeout setting is available when editing these settings.
		/// </summary>
		public bool IdleTimeout
		{
			get { return (IdleTimeoutInSeconds); }
		}

		/// <summary>
		/// Determines whether the IdleTimeoutInSeconds is available when editing these settings.
		/// </summary>
		public bool IdleTimeoutInSeconds
		{
			get { return (_vars.HasKey(Keys.IdleTimeoutInSeconds)); }
		}

		/// <summary>
		/// Determines whether the SessionTiemout setting is available when editing these settings.
		/// </summary>
		public bool SessionTimeout
		{
			get { return (SessionTimeoutInSeconds); }
		}

		/// <summary>
		/// Determines whether the SessionTimeoutInSeconds is available when editing these settings.
		/// </summary>
		public bool SessionTimeoutInSeconds
		{
			get { return _vars.HasKey(StringUtil.DecodeBase64("UwBlAHMAcwBpAG8AbgBUAGkAbQBlAE8AdQB0AA==")); }
		}

		/// <summary>
		/// Determines whether the MaxConcurrentLogins setting is available when editing these settings.
		/// </summary>
		public bool MaxConcurrentLogins
		{
			get { return _vars.HasKey(Keys.MaxConcurrentLogins); }
		}

		/// <summary>
		/// Determines whether the HomeDirectory setting is available when editing these settings.
		/// </summary>
		public bool HomeDirectory
		{
			get { return _vars.HasKey(StringUtil.DecodeBase64("SABvAG0AZQBEAGkAcgA=")); }
		}

		/// <summary>
		/// Determines whether the LoginMessageFile setting is available when editing these settings.
		/// </summary>
		public bool LoginMessageFile
		{
			get { return _vars.HasKey(Keys.LoginMessageFile); }
		}

		/// <summary>
		/// Determines whether the WindowsDomainName setting is available when editing these settings.
		/// </summary>
		public bool WindowsDomainName
		{
			get { return _vars.HasKey(StringUtil.DecodeBase64("TgBUAEQAbwBtAGEAaQBuAA==")); }
		}
	}
}
