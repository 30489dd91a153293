namespace UserLogs
{
	/// <summary>
	/// One line of a user log: '|'-separated details, the text of the line last.
	/// </summary>
	internal class UserLogLine
	{
		private string[] fields;

		internal UserLogLine(string value)
		{
			fields = value.Split('|');
		}

		/// <summary>
		/// Gets the text of the line without its details.
		/// </summary>
		internal string LineText
		{
			get { return fields[fields.Length - 1]; }
		}

		/// <summary>
		/// Returns the details and the text, tab-delimited.
		/// </summary>
		public override string ToString()
		{
			return string.Join("\t", fields);
		}
	}
}
