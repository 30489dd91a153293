namespace Zenlatro.ServU.Admin.Support
{
	/// <summary>
	/// Names of the settings that the property support classes look for.
	/// </summary>
	internal static class Keys
	{
		internal const string LockUserInHomeDirectory = "LockUserInHomeDirectory";
		internal const string MaxConcurrentLoginsFromTheSameIPAddress = "MaxConcurrentLoginsFromTheSameIPAddress";
		internal const string MaxUploadSpeedInBytesPerSecond = "MaxUploadSpeedInBytesPerSecond";
		internal const string IdleTimeoutInSeconds = "IdleTimeoutInSeconds";
		internal const string MaxConcurrentLogins = "MaxConcurrentLogins";
		internal const string LoginMessageFile = "LoginMessageFile";
	}
}
