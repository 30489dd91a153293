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
		/// Determines if the first statistic entry is present.
		/// </summary>
		public bool HasStatisticEntryOne() { return (_vars.HasKey(StringUtil.DecodeBase64("UwB0AGEAdABCAGEAbgBkAHcAaQBkAHQAaAA="))); }
		/// <summary>
		/// Determines if the second statistic entry is present.
		/// </summary>
		public bool HasStatisticEntryTwo() { return (_vars.HasKey(StringUtil.DecodeBase64("UwB0AGEAdABNAGEAeABTAG8AYwBrAGUAdABzAA=="))); }
		/// <summary>
		/// Determines if the third statistic entry is present.
		/// </summary>
		public bool HasStatisticEntryThree() { return (_vars.HasKey(StringUtil.DecodeBase64("UwB0AGEAdABDAHUAcgBTAG8AYwBrAGUAdABzAA=="))); }
		/// <summary>
		/// Determines if the fourth statistic entry is present.
		/// </summary>
		public bool HasStatisticEntryFour() { return (_vars.HasKey(StringUtil.DecodeBase64("UwB0AGEAdABUAHIAYQBuAHMAZgBlAHIAcwA="))); }
		/// <summary>
		/// Determines if the fifth statistic entry is present.
		/// </summary>
		public bool HasStatisticEntryFive() { return (_vars.HasKey(StringUtil.DecodeBase64("UwB0AGEAdABNAGEAeABVAHMAZQByAHMA"))); }
		/// <summary>
		/// Determines if the sixth statistic entry is present.
		/// </summary>
		public bool HasStatisticEntrySix() { return (_vars.HasKey(StringUtil.DecodeBase64("UwB0AGEAdABUAG8AdABhAGwAVQBzAGUAcgBzAA=="))); }
		/// <summary>
		/// Determines if the seventh statistic entry is present.
		/// </summary>
		public bool HasStatisticEntrySeven() { return (_vars.HasKey(StringUtil.DecodeBase64("UwB0AGEAdABBAG4AbwBuAFUAcwBlAHIAcwA="))); }
	}
}
