/*
 * Holds an IP address, port and log id, and builds from them two requests for the GETDOMAINLOG
 * command once, in the constructor. Each request is a ValidationReport over a MultiValueMap
 * holding the address text, the port and id formatted by ValueConverter, and a Reset flag; the
 * restart variant also carries a Restart flag. Callers read these prebuilt requests rather than
 * building new ones.
 */
using System.Net;
using Protocol;
using App.Commands;
using AdminValueConversion;

namespace DomainLogClient
{
	internal class DomainLogRequest
	{
		internal DomainLogRequest(IPAddress domainIpAddress, int domainPort, long domainLogId)
		{
			this.ipAddress = domainIpAddress;
			this.port = domainPort;
			this.logId = domainLogId;
			// The three fields must be assigned before these calls because CreateRequest reads
			// them. No member changes them afterwards, so the stored requests always match the
			// getters.
			this.restartRequest = this.CreateRequest(true);
			this.resetRequest = this.CreateRequest(false);
		}

		internal IPAddress IpAddress()
		{
			return this.ipAddress;
		}

		internal int Port()
		{
			return this.port;
		}

		internal long LogId()
		{
			return this.logId;
		}

		internal ValidationReport RestartRequestValue()
		{
			return this.restartRequest;
		}

		internal ValidationReport ResetRequestValue()
		{
			return this.resetRequest;
		}

		private ValidationReport CreateRequest(bool restart)
		{
			MultiValueMap map = new MultiValueMap();
			map.SetValue(IpKey, this.ipAddress.ToString());
			map.SetValue(PortKey, ValueConverter.FormatInt(this.port));
			map.SetValue(IdKey, ValueConverter.FormatLong(this.logId));
			map.SetValue(ResetKey, "1");
			if (restart)
			{
				map.SetValue(RestartKey, "1");
			}
			return new ValidationReport(CommandName, map, 200);
		}

		private const string CommandName = "GETDOMAINLOG";

		private const string IpKey = "IP";

		private const string PortKey = "PortNo";

		private const string IdKey = "ID";

		private const string ResetKey = "Reset";

		private const string RestartKey = "Restart";

		private IPAddress ipAddress;

		private int port;

		private long logId;

		private ValidationReport restartRequest;

		private ValidationReport resetRequest;
	}
}
