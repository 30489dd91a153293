using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using AdminValueConversion;
using App.Commands;
using ArgumentChecks;
using Errors;
using Net;
using Protocol;
using Responses;

namespace Zenlatro.ServU.Admin
{
	/// <summary>
	/// Provides functionality to access and administer the list of blocked IP addresses on a specific Serv-U FTP site.
	/// </summary>
	/// <remarks>
	/// This class is used to inspect and administer the list of temporarily or permanently blocked IP addresses for a specific Serv-U FTP site.
	/// You can access a collection of IP addresses by using the <see cref="P:Zenlatro.ServU.Admin.BlockedIPList.Item(System.Int32)"/> indexer, which
	/// represents instances of the <see cref="T:Zenlatro.ServU.Admin.BlockedIP"/> class.
	/// </remarks>
	public class BlockedIPList : ReadableSettings, IEnumerable<BlockedIP>
	{
		public const int MinutesToBlockMinValue = 1;
		public const int MinutesToBlockMaxValue = 35791394;

		private List<BlockedIP> blockedIPs;

		private Dictionary<string, BlockedIP> blockedIPsByAddress;

		/// <summary>
		/// Initializes a new instance of the <c>BlockedIPList</c> class.
		/// </summary>
		/// <param name="connection">The <c>SessionConnection</c> getting used to retrieve data for this object.</param>
		internal BlockedIPList(SessionConnection connection)
			: base(connection, true)
		{
			blockedIPs = new List<BlockedIP>();
			blockedIPsByAddress = new Dictionary<string, BlockedIP>();
			Load();
		}

		protected internal override void LoadData()
		{
			ValidationReport command = CreateGetBlockedIPsCommand();

			ResponseChain response;
			try
			{
				response = GetConnection().SendCommand(command);
			}
			catch (ServerResponseException ex)
			{
				throw new ServUErrorException(System.Environment.NewLine + StringUtil.DecodeBase64("VwBoAGUAbgAgAGEAdAB0AGUAbQBwAHQAaQBuAGcAIAB0AG8AIABsAG8AYQBkACAAdABoAGUAIABiAGwAbwBjAGsAZQBkACAASQBQACAAYQBkAGQAcgBlAHMAcwBlAHMAIABsAGkAcwB0ACwAIABTAGUAcgB2AC0AVQAgAHIAZQBzAHAAbwBuAGQAZQBkACAAdwBpAHQAaAAgAGEAbgAgAGUAcgByAG8AcgA6AA=="), ex);
			}

			MultiValueMap ini = response.BuildStatusMap();
			List<string> blockedIPAddresses = ini.GetValues(StringUtil.DecodeBase64("SQBuAGYAbwA="));

			blockedIPs.Clear();
			blockedIPsByAddress.Clear();
			foreach (string ipItem in blockedIPAddresses)
			{
				BlockedIP blockedIP = new BlockedIP(ipItem);
				blockedIPs.Add(blockedIP);
				blockedIPsByAddress.Add(blockedIP.IPAddress.ToString(), blockedIP);
			}
		}

		/// <summary>
		/// Gets the blocked IP address at the specified index by using an integer.
		/// </summary>
		/// <value>A <see cref="T:Zenlatro.ServU.Admin.BlockedIP"/> instance representing a blocked IP address on a specific Serv-U FTP site.</value>
		public BlockedIP this[int index]
		{
			get { return blockedIPs[index]; }
		}

		/// <summary>
		/// Gets a specific blocked IP address by using an IP address in string format (e.g., 127.0.0.1).
		/// </summary>
		/// <value>A <see cref="T:Zenlatro.ServU.Admin.BlockedIP"/> instance representing a blocked IP address on a specific Serv-U FTP site.</value>
		public BlockedIP this[string ipAddress]
		{
			get { return blockedIPsByAddress[ipAddress]; }
		}

		/// <summary>
		/// Gets a specific blocked IP address by using an IP address.
		/// </summary>
		/// <value>A <see cref="T:Zenlatro.ServU.Admin.BlockedIP"/> instance representing a blocked IP address on a specific Serv-U FTP site.</value>
		public BlockedIP this[IPAddress ipAddress]
		{
			get { return blockedIPsByAddress[ipAddress.ToString()]; }
		}

		/// <summary>
		/// Gets a count of the total number of entries in the the blocked IP address list.
		/// </summary>
		public int Count
		{
			get { return blockedIPs.Count; }
		}

		/// <summary>
		/// Generates a <see cref="T:App.Commands.ValidationReport"/> object using the correct SITE command to use when fetching the blocked IP address list.
		/// </summary>
		/// <returns>A <c>ValidationReport</c> instance for fetching the blocked IP address list.</returns>
		internal static ValidationReport CreateGetBlockedIPsCommand()
		{
			return new ValidationReport(StringUtil.DecodeBase64("RwBFAFQAQgBBAE4ASQBOAEYATwA="), 200);
		}

		/// <summary>
		/// Generates a <see cref="T:App.Commands.ValidationReport"/> object using the correct SITE command to use when adding a blocked IP address entry.
		/// </summary>
		/// <param name="ipAddress"></param>
		/// <param name="minutesToBlock"></param>
		/// <returns>A <c>ValidationReport</c> instance for adding a blocked IP address entry.</returns>
		internal static ValidationReport CreateAddBlockCommand(IPAddress ipAddress, int minutesToBlock)
		{
			MultiValueMap ini = new MultiValueMap();
			ini.SetValue(StringUtil.DecodeBase64("SQBQAA=="), ipAddress.ToString());
			ini.SetValue(StringUtil.DecodeBase64("VABpAG0AZQA="), ValueConverter.FormatInt(minutesToBlock));
			ini.SetValue(StringUtil.DecodeBase64(""), StringUtil.DecodeBase64(""));

			return new ValidationReport(StringUtil.DecodeBase64("UwBFAFIAVgBFAFIAQwBPAE0ATQBBAE4ARAA="), ini, 220);
		}

		/// <summary>
		/// Generates a <see cref="T:App.Commands.ValidationReport"/> object using the correct SITE command to use when removing a blocked IP address entry.
		/// </summary>
		/// <param name="ipAddress"></param>
		/// <returns>A <c>ValidationReport</c> instance for removing a blocked IP address entry.</returns>
		internal static ValidationReport CreateRemoveBlockCommand(IPAddress ipAddress)
		{
			MultiValueMap ini = new MultiValueMap();
			ini.SetValue(StringUtil.DecodeBase64("SQBQAA=="), ipAddress.ToString());
			ini.SetValue(StringUtil.DecodeBase64(""), StringUtil.DecodeBase64("VQBuAEIAbABvAGMAawBJAFAA"));

			return new ValidationReport(StringUtil.DecodeBase64("UwBFAFIAVgBFAFIAQwBPAE0ATQBBAE4ARAA="), ini, 220);
		}

		/// <summary>
		/// Generates a <see cref="T:App.Commands.ValidationReport"/> object using the correct SITE command to use when flushing the blocked IP address entries.
		/// </summary>
		/// <returns>A <c>ValidationReport</c> instance for flushing the blocked IP address entries.</returns>
		internal static ValidationReport CreateFlushBlockedIPsCommand()
		{
			MultiValueMap ini = new MultiValueMap();
			ini.SetValue(StringUtil.DecodeBase64(""), StringUtil.DecodeBase64("RgBsAHUAcwBoAEIAbABvAGMAawBJAFAA"));

			return new ValidationReport(StringUtil.DecodeBase64("UwBFAFIAVgBFAFIAQwBPAE0ATQBBAE4ARAA="), ini, 220);
		}

		/// <summary>
		/// Adds an IP address in string format (e.g., 127.0.0.1) to the list for a specific number of minutes.
		/// </summary>
		/// <param name="ipAddress">The IP address to block</param>
		/// <param name="minutesToBlock">The amount of time to block the IP address is minutes. If set to 
		/// <see cref="F:Zenlatro.ServU.Admin.BlockedIPList.MinutesToBlockMaxValue" />, the block will never expire.</param>
		public void Add(string ipAddress, int minutesToBlock)
		{
			Add(IPAddress.Parse(ipAddress), minutesToBlock);
		}

		/// <summary>
		/// Adds an IP address to the list for a specific number of minutes.
		/// </summary>
		/// <param name="ipAddress">The IP address to block</param>
		/// <param name="minutesToBlock">The amount of time to block the IP address is minutes. If set to 
		/// <see cref="F:Zenlatro.ServU.Admin.BlockedIPList.MinutesToBlockMaxValue" />, the block will never expire.</param>
		public void Add(IPAddress ipAddress, int minutesToBlock)
		{
			RangeValidator.ValidateIntRange(StringUtil.DecodeBase64(""), StringUtil.DecodeBase64("dABoAGUAIABuAHUAbQBiAGUAcgAgAG8AZgAgAG0AaQBuAHUAdABlAHMAIAB0AG8AIABiAGwAbwBjAGsAIABhAG4AIABJAFAAIABhAGQAZAByAGUAcwBzAA=="), minutesToBlock, MinutesToBlockMinValue, MinutesToBlockMaxValue);

			ValidationReport addCommand = CreateAddBlockCommand(ipAddress, minutesToBlock);
			try
			{
				GetConnection().SendCommand(addCommand);
			}
			catch (ServerResponseException ex)
			{
				throw new ServUErrorException(System.Environment.NewLine + StringUtil.DecodeBase64("VwBoAGUAbgAgAGEAdAB0AGUAbQBwAHQAaQBuAGcAIAB0AG8AIABhAGQAZAAgAGEAIABiAGwAbwBjAGsAZQBkACAASQBQACAAYQBkAGQAcgBlAHMAcwAsACAAUwBlAHIAdgAtAFUAIAByAGUAcwBwAG8AbgBkAGUAZAAgAHcAaQB0AGgAIABhAG4AIABlAHIAcgBvAHIAOgA="), ex);
			}

			Load();
		}

		/// <summary>
		/// Removes a blocked IP address from the blocked IP list.
		/// </summary>
		/// <param name="blockedIPEntry">A <see cref="T:Zenlatro.ServU.Admin.BlockedIP"/> instance representing the blocked IP address to remove.</param>
		public void Remove(BlockedIP blockedIPEntry)
		{
			Remove(blockedIPEntry.IPAddress);
		}

		/// <summary>
		/// Removes a blocked IP address from the blocked IP list.
		/// </summary>
		/// <param name="ipAddress">The IP address to remove from the blocked IP list.</param>
		public void Remove(IPAddress ipAddress)
		{
			ValidationReport removeCommand = CreateRemoveBlockCommand(ipAddress);
			try
			{
				GetConnection().SendCommand(removeCommand);
			}
			catch (ServerResponseException ex)
			{
				throw new ServUErrorException(System.Environment.NewLine + StringUtil.DecodeBase64("VwBoAGUAbgAgAGEAdAB0AGUAbQBwAHQAaQBuAGcAIAB0AG8AIAByAGUAbQBvAHYAZQAgAGEAIABiAGwAbwBjAGsAZQBkACAASQBQACAAYQBkAGQAcgBlAHMAcwAsACAAUwBlAHIAdgAtAFUAIAByAGUAcwBwAG8AbgBkAGUAZAAgAHcAaQB0AGgAIABhAG4AIABlAHIAcgBvAHIAOgA="), ex);
			}

			Load();
		}

		/// <summary>
		/// Removes an IP address in string format (e.g., 127.0.0.1) from the blocked IP list.
		/// </summary>
		/// <param name="ipAddress">The IP address in string format to remove from the blocked IP list.</param>
		public void Remove(string ipAddress)
		{
			Remove(IPAddress.Parse(ipAddress));
		}

		/// <summary>
		/// Removes all entries from the list of blocked IP addresses.
		/// </summary>
		public void Flush()
		{
			ValidationReport flushCommand = CreateFlushBlockedIPsCommand();
			try
			{
				GetConnection().SendCommand(flushCommand);
			}
			catch (ServerResponseException ex)
			{
				throw new ServUErrorException(System.Environment.NewLine + StringUtil.DecodeBase64("VwBoAGUAbgAgAGEAdAB0AGUAbQBwAHQAaQBuAGcAIAB0AG8AIABmAGwAdQBzAGgAIAB0AGgAZQAgAGIAbABvAGMAawBlAGQAIABJAFAAIABhAGQAZAByAGUAcwBzAGUAcwAsACAAUwBlAHIAdgAtAFUAIAByAGUAcwBwAG8AbgBkAGUAZAAgAHcAaQB0AGgAIABhAG4AIABlAHIAcgBvAHIAOgA="), ex);
			}

			Load();
		}

		/// <summary>
		/// Returns an <see cref="T:System.Collections.IEnumerator"/> that can be used to inspect the <see cref="T:Zenlatro.ServU.Admin.BlockedIPList"/> list.
		/// </summary>
		/// <returns>An <c>IEnumerator</c> to inspect the list of blocked IP addresses.</returns>
		public
			IEnumerator
		GetEnumerator()
		{
			return blockedIPs.GetEnumerator();
		}

		/// <summary>
		/// Returns an <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to inspect the <see cref="T:Zenlatro.ServU.Admin.BlockedIPList"/>.
		/// </summary>
		/// <returns>An <c>IEnumerator</c> to inspect the list of blocked IP addresses.</returns>
		IEnumerator<BlockedIP>
			IEnumerable<BlockedIP>.GetEnumerator()
		{
			return blockedIPs.GetEnumerator();
		}
	}
}
