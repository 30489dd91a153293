using System;
using System.Collections.Generic;

using App.Commands;
using App.DomainLogs;
using Concurrency;
using Config;
using Errors;
using FtpClient;
using Zenlatro.ServU.Admin;
using PoolFaults;
using Protocol;
using Responses;
using UserLogs;

namespace Net
{
	/// <summary>
	/// Administrative connection to the server which keeps track of the administrator level and
	/// collects domain and user log notifications sent by the server.
	/// </summary>
	internal partial class SessionConnection : FtpConnection
	{
		private bool _isLoggedIn;
		private UserAccountAdministratorType _administratorType;
		private volatile Dictionary<string, List<ResponseChain>> _responses;
		private SemaphoreReaderWriterLock _lock;
		private List<string> _trackedTypes;
		private List<long> _logIds;

		internal SessionConnection()
		{
			_responses = new Dictionary<string, List<ResponseChain>>();
			_lock = new SemaphoreReaderWriterLock();
			_trackedTypes = new List<string>();
			TrackType(UserLogEntry.SpyLogType);
			TrackType(DomainLogReply.DomainLogType);
			_logIds = new List<long>();
		}

		/// <summary>
		/// Gets whether the administrator login succeeded.
		/// </summary>
		internal bool IsLoggedIn()
		{
			return _isLoggedIn;
		}

		/// <summary>
		/// Gets the administrator level of the logged in user.
		/// </summary>
		internal UserAccountAdministratorType GetAdministratorType()
		{
			return _administratorType;
		}

		/// <summary>
		/// Gets the collected notifications, grouped by their type.
		/// </summary>
		internal Dictionary<string, List<ResponseChain>> GetResponseCache()
		{
			Dictionary<string, List<ResponseChain>> responses;
			using (_lock.WaitToRead())
			{
				responses = _responses;
			}
			return responses;
		}

		/// <summary>
		/// Determines whether notifications of the given type have been collected.
		/// </summary>
		internal bool HasResponses(string type)
		{
			using (_lock.WaitToRead())
			{
				if (_responses.ContainsKey(type))
				{
					return _responses[type].Count > 0;
				}
				return false;
			}
		}

		internal bool HasSessionResponse()
		{
			return HasResponses(StringUtil.DecodeBase64(""));
		}

		/// <summary>
		/// Determines whether a domain log notification with the given ID has been collected.
		/// </summary>
		internal bool ContainsDomainLog(long domainLogId)
		{
			bool found = false;
			DomainLogReply reply;
			using (_lock.WaitToRead())
			{
				if (_responses.ContainsKey(DomainLogReply.DomainLogType))
				{
					foreach (ResponseChain response in _responses[DomainLogReply.DomainLogType])
					{
						reply = new DomainLogReply(response);
						if (reply.GetReplyId() == domainLogId)
						{
							found = true;
							break;
						}
					}
				}
			}
			return found;
		}

		/// <summary>
		/// Determines whether a user log notification with the given ID has been collected.
		/// </summary>
		internal bool ContainsUserLog(long userLogId)
		{
			bool found = false;
			UserLogEntry entry;
			using (_lock.WaitToRead())
			{
				if (_responses.ContainsKey(UserLogEntry.SpyLogType))
				{
					foreach (ResponseChain response in _responses[UserLogEntry.SpyLogType])
					{
						entry = new UserLogEntry(response);
						if (entry.RecordId() == userLogId)
						{
							found = true;
							break;
						}
					}
				}
			}
			return found;
		}

		/// <summary>
		/// Takes all collected notifications of the given type, leaving none behind.
		/// </summary>
		internal List<ResponseChain> TakeResponses(string type)
		{
			List<ResponseChain> taken;
			using (_lock.WaitToWrite())
			{
				if (_responses.ContainsKey(type))
				{
					taken = new List<ResponseChain>(_responses[type]);
					_responses[type].Clear();
				}
				else
				{
					taken = new List<ResponseChain>();
				}
			}
			return taken;
		}

		internal List<ResponseChain> TakeSystemMessages()
		{
			return TakeResponses(StringUtil.DecodeBase64("UwB5AHMAbwBwAE0AZQBzAHMAYQBnAGUA"));
		}

		/// <summary>
		/// Removes the domain log notification with the given ID and returns it, or null if there is none.
		/// </summary>
		internal DomainLogReply RemoveDomainLog(long domainLogId)
		{
			List<DomainLogReply> matches = new List<DomainLogReply>();
			List<ResponseChain> remaining;
			DomainLogReply reply;
			using (_lock.WaitToWrite())
			{
				if (_responses.ContainsKey(DomainLogReply.DomainLogType))
				{
					remaining = new List<ResponseChain>();
					foreach (ResponseChain response in _responses[DomainLogReply.DomainLogType])
					{
						reply = new DomainLogReply(response);
						if (reply.GetReplyId() == domainLogId)
						{
							matches.Add(reply);
						}
						else
						{
							remaining.Add(response);
						}
					}
					if (matches.Count > 1)
					{
						throw new ResponseException(StringUtil.DecodeBase64("QQB0ACAAYQBuAHkAIABnAGkAdgBlAG4AIAB0AGkAbQBlACAAdABoAGUAcgBlACAAcwBoAG8AdQBsAGQAIABvAG4AbAB5ACAAYgBlACAAbwBuAGUAIABkAG8AbQBhAGkAbgAgAGwAbwBnACAAbgBvAHQAaQBmAGkAYwBhAHQAaQBvAG4AIAB3AGkAdABoACAAYQAgAGcAaQB2AGUAbgAgAGwAbwBnACAASQBEACwAIABiAHUAdAAgAGYAbwByACAAdABoAGUAIABkAG8AbQBhAGkAbgAgAGwAbwBnACAASQBEACAA") + domainLogId
							+ StringUtil.DecodeBase64("LAAgAHQAaABlAHIAZQAgAHcAZQByAGUAIAA=") + matches.Count + StringUtil.DecodeBase64("IABuAG8AdABpAGYAaQBjAGEAdABpAG8AbgBzAC4A"));
					}
					_responses[DomainLogReply.DomainLogType] = remaining;
				}
			}
			if (matches.Count == 1)
			{
				return matches[0];
			}
			return null;
		}

		/// <summary>
		/// Removes all user log notifications with the given ID and returns them.
		/// </summary>
		internal List<UserLogEntry> RemoveUserLogs(long userLogId)
		{
			List<UserLogEntry> matches = new List<UserLogEntry>();
			List<ResponseChain> remaining;
			UserLogEntry entry;
			using (_lock.WaitToWrite())
			{
				if (_responses.ContainsKey(UserLogEntry.SpyLogType))
				{
					remaining = new List<ResponseChain>();
					foreach (ResponseChain response in _responses[UserLogEntry.SpyLogType])
					{
						entry = new UserLogEntry(response);
						if (entry.RecordId() == userLogId)
						{
							matches.Add(entry);
						}
						else
						{
							remaining.Add(response);
						}
					}
					_responses[UserLogEntry.SpyLogType] = remaining;
				}
			}
			return matches;
		}

		/// <summary>
		/// Sends the administrator login command and records the administrator level from the status code.
		/// </summary>
		internal ResponseChain Login()
		{
			ValidationReport request = WellKnownValues.EnterMaintenanceModeRequest;
			try
			{
				ResponseChain response = SendCommandCore(request, true);
				switch (response.GetStatusCode())
				{
					case 230:
						_administratorType = UserAccountAdministratorType.SystemAdministrator;
						break;
					case 231:
						_administratorType = UserAccountAdministratorType.GroupAdministrator;
						break;
					case 232:
						_administratorType = UserAccountAdministratorType.DomainAdministrator;
						break;
					case 233:
						_administratorType = UserAccountAdministratorType.ReadOnlySystemAdministrator;
						break;
				}
				_isLoggedIn = true;
				return response;
			}
			catch (ServerResponseException)
			{
				_administratorType = UserAccountAdministratorType.None;
				_isLoggedIn = false;
			}
			return null;
		}

		private ResponseChain SendCommandCore(ValidationReport request, bool force)
		{
			if (!force && !_isLoggedIn)
			{
				throw new WorkerPoolStoppedException(StringUtil.DecodeBase64("WQBvAHUAIABtAHUAcwB0ACAAZQBuAHQAZQByACAAcwBpAHQAZQAgAG0AYQBpAG4AdABlAG4AYQBuAGMAZQAgAG0AbwBkAGUAIABiAGUAZgBvAHIAZQAgAHMAZQBuAGQAaQBuAGcAIABjAG8AbQBtAGEAbgBkAHMALgA="));
			}
			ResponseChain response = base.SendCommand(request);
			if (request.StatusCodes().DoesNotCover(response.GetRange()))
			{
				throw new ServerResponseException(request, response);
			}
			return response;
		}

		internal override ResponseChain SendCommand(ValidationReport request)
		{
			return SendCommandCore(request, false);
		}

		protected override ResponseChain FilterResponse(ResponseChain response)
		{
			ResponseChain filtered = response;
			List<ResponseChain> notifications = ExtractNotifications(ref filtered);
			foreach (ResponseChain notification in notifications)
			{
				StoreNotification(notification);
			}
			return filtered;
		}

		private void TrackType(string type)
		{
			_trackedTypes.Add(type);
		}

		internal void IgnoreLogId(long logId)
		{
			if (!_logIds.Contains(logId))
			{
				_logIds.Add(logId);
			}
		}

		internal void UnignoreLogId(long logId)
		{
			_logIds.Remove(logId);
		}

		private void StoreNotification(ResponseChain notification)
		{
			MultiValueMap values = notification.BuildStatusMap();
			string type;
			if (values.HasKey(StringUtil.DecodeBase64("VAB5AHAAZQA=")))
			{
				type = values.GetEntry(StringUtil.DecodeBase64("VAB5AHAAZQA=")).GetValue();
			}
			else
			{
				type = StringUtil.DecodeBase64("");
			}

			if (_trackedTypes.Contains(type))
			{
				using (_lock.WaitToWrite())
				{
					bool skip = false;
					if (type.Equals(UserLogEntry.SpyLogType))
					{
						UserLogEntry entry = new UserLogEntry(notification);
						if (!_logIds.Contains(entry.RecordId()))
						{
							skip = true;
						}
					}
					if (!skip)
					{
						if (!_responses.ContainsKey(type))
						{
							_responses.Add(type, new List<ResponseChain>());
						}
						_responses[type].Add(notification);

						if (type == DomainLogReply.DomainLogType)
						{
							DomainLogReply reply = new DomainLogReply(notification);
							RaiseDomainLog(reply.GetReplyId());
						}
						else if (type == UserLogEntry.SpyLogType)
						{
							UserLogEntry entry = new UserLogEntry(notification);
							RaiseUserLog(entry.RecordId());
						}
					}
				}
			}
		}

		/// <summary>
		/// Unlinks all notifications (status code 900) from the response chain and returns them.
		/// </summary>
		private static List<ResponseChain> ExtractNotifications(ref ResponseChain response)
		{
			List<ResponseChain> notifications = new List<ResponseChain>();
			ResponseChain previous = null;
			ResponseChain current = response;
			ResponseChain next;
			for (; current != null; current = next)
			{
				next = current.GetNext();
				if (IsNotification(current))
				{
					if (previous != null)
					{
						previous.SetNext(next);
					}
					else
					{
						response = next;
						if (response != null)
						{
							response.SetFirst(response);
						}
					}
					current.SetNext(null);
					notifications.Add(current);
				}
				else
				{
					previous = current;
				}
			}
			return notifications;
		}

		private static bool IsNotification(ResponseChain response)
		{
			return response.GetStatusCode() == NotificationCode;
		}

		#region DomainLogAdded

		internal event ConnectionEventHandler DomainLogAdded;

		protected virtual void OnDomainLogAdded(DomainLogEventArgs e)
		{
			if (DomainLogAdded != null) DomainLogAdded(this, e);
		}

		internal void RaiseDomainLog(long domainLogId)
		{
			DomainLogEventArgs args = new DomainLogEventArgs(domainLogId);
			OnDomainLogAdded(args);
		}

		#endregion // DomainLogAdded

		#region UserLogAdded

		internal event UserLogEventHandler UserLogAdded;

		protected virtual void OnUserLogAdded(UserLogEventArgs e)
		{
			if (UserLogAdded != null) UserLogAdded(this, e);
		}

		internal void RaiseUserLog(long userLogId)
		{
			UserLogEventArgs args = new UserLogEventArgs(userLogId);
			OnUserLogAdded(args);
		}

		#endregion // UserLogAdded

		internal class DomainLogEventArgs : EventArgs
		{
			internal readonly long DomainLogId;

			internal DomainLogEventArgs(long domainLogId)
			{
				DomainLogId = domainLogId;
			}
		}

		internal class UserLogEventArgs : EventArgs
		{
			internal readonly long UserLogId;

			internal UserLogEventArgs(long userLogId)
			{
				UserLogId = userLogId;
			}
		}
	}
}
