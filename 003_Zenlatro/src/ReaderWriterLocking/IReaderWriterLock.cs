namespace ReaderWriterLocking
{
    using System;

    /// <summary >Provides reader/writer locking.</summary >
    internal interface IReaderWriterLock : IDisposable
    {
        /// <summary >Allows clients to wait to write.</summary >
        IDisposable WaitToWrite();
        /// <summary >Allows the thread to release the write lock.</summary >
        void DoneWriting();
        /// <summary >Allows clients to wait to read.</summary >
        IDisposable WaitToRead();
        /// <summary >Allows the thread to release the read lock.</summary >
        void DoneReading();
    }
}
