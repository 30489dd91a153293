using System.Collections.ObjectModel;
using AdminValueConversion;

namespace Zenlatro.ServU.Admin
{
	/// <summary>
	/// Represents the bandwidth figures of the server, as the server sends them.
	/// </summary>
	public class BandwidthInfo
	{
		private ReadOnlyCollection<long> values;

		private BandwidthInfo(long[] values)
		{
			this.values = new ReadOnlyCollection<long>(values);
		}

		/// <summary>
		/// Reads the '|'-separated whole numbers of the server's bandwidth entry; a field that is not a
		/// number throws ArgumentException.
		/// </summary>
		internal static BandwidthInfo ParseDelimited(string value)
		{
			string[] fields = value.Split('|');
			long[] values = new long[fields.Length];
			for (int i = 0; i < fields.Length; i++)
			{
				values[i] = ValueConverter.ParseLong(fields[i]);
			}
			return new BandwidthInfo(values);
		}

		/// <summary>
		/// Gets the figures in the order the server sent them.
		/// </summary>
		public ReadOnlyCollection<long> Values
		{
			get { return values; }
		}

		/// <summary>
		/// Returns the figures separated by '|', as the server sent them.
		/// </summary>
		public override string ToString()
		{
			return string.Join("|", values);
		}
	}
}
