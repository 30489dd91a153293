using System;

namespace ReaderWriterLocking
{
	/// <summary>
	/// Base of the reader/writer locks: WaitToRead and WaitToWrite wait through the derived lock and
	/// return an object whose Dispose releases what was taken.
	/// </summary>
	internal abstract class ReaderWriterLockBase : IReaderWriterLock
	{
		/// <summary>
		/// The flags say whether a thread may take the read or the write lock again while it holds
		/// it; the locks built on this base are not reentrant and pass false for both.
		/// </summary>
		protected ReaderWriterLockBase(bool reentrantReads, bool reentrantWrites)
		{
		}

		public IDisposable WaitToRead()
		{
			OnWaitToRead();
			return new Release(DoneReading);
		}

		public void DoneReading()
		{
			OnDoneReading();
		}

		public IDisposable WaitToWrite()
		{
			OnWaitToWrite();
			return new Release(DoneWriting);
		}

		public void DoneWriting()
		{
			OnDoneWriting();
		}

		protected abstract void OnWaitToRead();

		protected abstract void OnDoneReading();

		protected abstract void OnWaitToWrite();

		protected abstract void OnDoneWriting();

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		private sealed class Release : IDisposable
		{
			private Action done;

			internal Release(Action done)
			{
				this.done = done;
			}

			public void Dispose()
			{
				done();
			}
		}
	}
}
