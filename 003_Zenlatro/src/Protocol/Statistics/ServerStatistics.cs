namespace Protocol.Statistics
{
	/// <summary>
	/// Support class reporting which server statistic entries are present.
	/// </summary>
	internal class ServerStatistics
	{
		#region Private Fields

		private MultiValueMap _vars;

		#endregion // Private Fields

		#region Constructors

		internal ServerStatistics(MultiValueMap vars)
		{
			_vars = vars;
		}

		#endregion // Constructors

		/// <summary>
		/// Determines if the bandwidth entry is present.
		/// </summary>
		public bool HasBandwidth() { return (_vars.HasKey(StringUtil.DecodeBase64("UwB0AGEAdABCAGEAbgBkAHcAaQBkAHQAaAA="))); }
		/// <summary>
		/// Determines if the max sockets entry is present.
		/// </summary>
		public bool HasMaxSockets() { return (_vars.HasKey(StringUtil.DecodeBase64("UwB0AGEAdABNAGEAeABTAG8AYwBrAGUAdABzAA=="))); }
		/// <summary>
		/// Determines if the current sockets count entry is present.
		/// </summary>
		public bool HasCurrentSocketsCount() { return (_vars.HasKey(StringUtil.DecodeBase64("UwB0AGEAdABDAHUAcgBTAG8AYwBrAGUAdABzAA=="))); }
		/// <summary>
		/// Determines if the current transfers count entry is present.
		/// </summary>
		public bool HasCurrentTransfersCount() { return (_vars.HasKey(StringUtil.DecodeBase64("UwB0AGEAdABUAHIAYQBuAHMAZgBlAHIAcwA="))); }
		/// <summary>
		/// Determines if the max concurrent users entry is present.
		/// </summary>
		public bool HasMaxConcurrentUsers() { return (_vars.HasKey(StringUtil.DecodeBase64("UwB0AGEAdABNAGEAeABVAHMAZQByAHMA"))); }
		/// <summary>
		/// Determines if the current logged in users count entry is present.
		/// </summary>
		public bool HasCurrentLoggedInUsersCount() { return (_vars.HasKey(StringUtil.DecodeBase64("UwB0AGEAdABUAG8AdABhAGwAVQBzAGUAcgBzAA=="))); }
		/// <summary>
		/// Determines if the current anonymous logged in users count entry is present.
		/// </summary>
		public bool HasCurrentAnonymousLoggedInUsersCount() { return (_vars.HasKey(StringUtil.DecodeBase64("UwB0AGEAdABBAG4AbwBuAFUAcwBlAHIAcwA="))); }
	}
}
