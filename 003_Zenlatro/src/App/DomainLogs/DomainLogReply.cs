using AdminValueConversion;
using Responses;

namespace App.DomainLogs
{
	/// <summary>
	/// A domain log notification, read from its reply.
	/// </summary>
	internal class DomainLogReply
	{
		/// <summary>
		/// The notification type that marks a domain log.
		/// </summary>
		internal const string DomainLogType = "DomainLog";

		private long replyId;

		internal DomainLogReply(ResponseChain response)
		{
			replyId = ValueConverter.ParseLong(response.BuildStatusMap().GetEntry(StringUtil.DecodeBase64("SQBEAA==")).GetValue());
		}

		/// <summary>
		/// Gets the ID of the domain log this notification belongs to.
		/// </summary>
		internal long GetReplyId()
		{
			return replyId;
		}
	}
}
