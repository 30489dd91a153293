namespace App.Protocol
{
	/// <summary>
	/// One line of a request: either a plain message or a key and its value. The last-line flag marks
	/// the line that ends the request.
	/// </summary>
	internal class ProtocolLine
	{
		/// <summary>
		/// Separates a key from its value on the wire.
		/// </summary>
		internal const char KeySeparator = '\t';

		private string key;
		private string value;
		private bool lastLine;

		internal ProtocolLine(string message)
			: this(message, true)
		{
		}

		internal ProtocolLine(string message, bool lastLine)
			: this(message, null, lastLine)
		{
		}

		internal ProtocolLine(string key, string value, bool lastLine)
		{
			this.key = key;
			this.value = value;
			this.lastLine = lastLine;
		}

		/// <summary>
		/// Gets the key, or the whole message for a line without a value.
		/// </summary>
		internal string Key()
		{
			return key;
		}

		/// <summary>
		/// Gets the value, or null for a plain message.
		/// </summary>
		internal string Value()
		{
			return value;
		}

		internal bool IsLastLine()
		{
			return lastLine;
		}

		internal void SetLastLine(bool lastLine)
		{
			this.lastLine = lastLine;
		}

		public override string ToString()
		{
			return value == null ? key : key + KeySeparator + value;
		}
	}
}
