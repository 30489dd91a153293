using System.Net;

namespace Zenlatro.ServU.Admin
{
	/// <summary>
	/// Represents a blocked IP address entry of the server's blocked IP address list.
	/// </summary>
	public class BlockedIP
	{
		private IPAddress ipAddress;

		/// <summary>
		/// Reads an entry as the server sends it: the IP address, followed by any further '|'-separated fields.
		/// </summary>
		internal BlockedIP(string value)
		{
			ipAddress = IPAddress.Parse(value.Split('|')[0]);
		}

		/// <summary>
		/// Gets the blocked IP address.
		/// </summary>
		public IPAddress IPAddress
		{
			get { return ipAddress; }
		}

		public override string ToString()
		{
			return ipAddress.ToString();
		}
	}
}
