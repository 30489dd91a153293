using System;
using System.Threading;
using AdminValueConversion;
using AtomicOperations;
using Protocol;
using ThreadPooling;
using Xunit;
using Zenlatro.ServU.Admin;

namespace Zenlatro.Tests
{
	public class AdminInternalsTests
	{
		[Fact]
		public void DatesFormatAsWholeSecondsThatParseBack()
		{
			var date = new DateTime(2026, 12, 18, 10, 30, 15, 250);
			Assert.Equal(date.AddMilliseconds(-250), ValueConverter.ParseSecondsSinceEpoch(ValueConverter.FormatSecondsSinceEpoch(date)));
		}

		[Fact]
		public void MaskedOperationsFinishWhenBitsLieOutsideTheMask()
		{
			int target = 0xF7;
			int original = 0;
			var worker = new Thread(() => original = InterlockedExtensions.MaskAnd(ref target, 0x03, 0x0F)) { IsBackground = true };
			worker.Start();
			Assert.True(worker.Join(5000));
			Assert.Equal(0xF7, original);
			Assert.Equal(0x03, target);
		}

		[Fact]
		public void ThreadPoolCountsIdleThreadsAndRunsEveryQueuedItem()
		{
			using (var pool = new ManagedThreadPool(60000))
			using (var release = new ManualResetEventSlim())
			{
				pool.QueueWorkItem(state => release.Wait());
				pool.QueueWorkItem(state => release.Wait());
				Assert.True(SpinWait.SpinUntil(() => pool.GetStartedItemCount() == 2, 5000));
				Assert.True(SpinWait.SpinUntil(() => pool.GetIdleThreadCount() == 1, 5000));
				release.Set();
			}

			// With no idle wait, each worker leaves as soon as the queue is empty, so every item is
			// queued while the last worker may be leaving.
			using (var pool = new ManagedThreadPool(0))
			using (var done = new AutoResetEvent(false))
			{
				for (int i = 0; i < 2000; i++)
				{
					pool.QueueWorkItem(state => done.Set());
					Assert.True(done.WaitOne(5000), "item " + i + " was not run");
				}
			}
		}

		[Fact]
		public void OdbcSettingsCloneKeepsChangesNotYetWrittenBack()
		{
			var vars = new MultiValueMap();
			vars.SetArray("TwBEAEIAQwBTAG8AdQByAGMAZQA=", new[] { "source", "account", "password" });
			vars.SetArray("TwBEAEIAQwBUAGEAYgBsAGUAcwA=", new[] { "users", "dirs" });
			vars.SetArray("TwBEAEIAQwBDAG8AbAB1AG0AbgBzAA==", new[] { "name", "pass" });
			var settings = new OdbcDomainDefinitionSettings(vars);
			settings.Connection.SourceName = "other";
			settings.Columns.AccountName = "login";

			OdbcDomainDefinitionSettings clone = settings.Clone();
			Assert.Equal("other", clone.Connection.SourceName);
			Assert.Equal("login", clone.Columns.AccountName);
		}
	}
}
