namespace UserLogs
{
	/// <summary>
	/// One file transfer of a user log, kept as the '|'-separated fields the server sent.
	/// </summary>
	internal class UserLogTransfer
	{
		private string[] fields;

		internal UserLogTransfer(string value)
		{
			fields = value.Split('|');
		}

		/// <summary>
		/// Returns the fields, tab-delimited.
		/// </summary>
		public override string ToString()
		{
			return string.Join("\t", fields);
		}
	}
}
