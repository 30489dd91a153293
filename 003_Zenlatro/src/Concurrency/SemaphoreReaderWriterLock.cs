/*
 * Implements a reader-writer lock whose whole state lives in one 32-bit word, lockWord, which is
 * changed only through compare-and-swap loops; two semaphores park threads that cannot enter yet.
 * The word packs a state code in bits 0-7, active readers in bits 8-15, waiting readers in bits
 * 16-23 and waiting writers in bits 24-31. OnWaitToRead and OnWaitToWrite loop: they try to enter,
 * and if queued they block on the matching semaphore and try again when woken. OnDoneReading and
 * OnDoneWriting first store the next state, then release semaphore permits for the threads that
 * state lets in.
 */
using System.Threading;

using ReaderWriterLocking;
using AtomicOperations;

namespace Concurrency {
    // A writer-preferences reader-writer lock.
    internal sealed class SemaphoreReaderWriterLock : ReaderWriterLockBase {
        // Bit-field masks and offsets for fields
        const int STATE_MASK = 0x000000ff;
        /// <summary>
        /// Each count field is 8 bits wide, so it holds 0 to 255; one more than that carries into
        /// the field above it.
        /// </summary>
        const int READERS_MASK = 0x0000ff00;
        /// <summary>
        /// x &amp; -x keeps only the lowest set bit: 0x0000ff00 &amp; -0x0000ff00 gives 0x00000100,
        /// the value of one reader.
        /// </summary>
        const int READERS_ONE = READERS_MASK & (-READERS_MASK); // Least significant bit in mask
        const int READERSWAITING_MASK = 0x00ff0000;
        const int READERSWAITING_ONE = READERSWAITING_MASK & (-READERSWAITING_MASK);  // Least significant bit in mask
        /// <summary>
        /// unchecked is needed because 0xff000000 exceeds int.MaxValue; the cast keeps the bit
        /// pattern as a negative int.
        /// </summary>
        const int WRITERSWAITING_MASK = unchecked((int)0xff000000);
        /// <summary>
        /// Here -WRITERSWAITING_MASK is 0x01000000, so the AND gives one waiting writer in the top
        /// byte.
        /// </summary>
        const int WRITERSWAITING_ONE = WRITERSWAITING_MASK & (-WRITERSWAITING_MASK);  // Least significant bit in mask

        // States (subfield values) of the state field
        private enum LockState {
            Idle = 0,
            /// <summary>
            /// Writing: one writer holds the lock, and new readers and writers are counted as
            /// waiting.
            /// </summary>
            Writing = 1,
            /// <summary>
            /// Pending: readers hold the lock and no writer has arrived, so more readers enter at
            /// once.
            /// </summary>
            Pending = 2,
            /// <summary>
            /// Reading: readers still hold the lock but a writer is queued, so new readers queue as
            /// well.
            /// </summary>
            Reading = 3,
            /// <summary>
            /// Draining: the next writer that tries enters, while readers queue.
            /// </summary>
            Draining = 4
        }

        // Values returned from the release checks
        private enum WakeAction {
            None = 0,
            /// <summary>
            /// OnDoneWriting and OnDoneReading respond to WakeReaders by releasing one waiting
            /// writer, and OnDoneWriting responds to WakeWriter by releasing all waiting readers.
            /// </summary>
            WakeReaders = 1,
            WakeWriter = 2
        }

        /// <summary>
        /// Packed state word shared by all threads. It is read directly and changed only inside
        /// Interlocked-based loops.
        /// </summary>
        int lockWord;

        /// <summary>
        /// Both semaphores start with no permits, so WaitOne blocks until a release adds some; the
        /// int.MaxValue maximum lets one release hand out many permits at once.
        /// </summary>
        Semaphore readerSemaphore = new Semaphore(0, int.MaxValue);
        Semaphore writerSemaphore = new Semaphore(0, int.MaxValue);

        #region Bit-access members
        static LockState GetState(int rwc) {
            return (LockState)(rwc & STATE_MASK);
        }
        static void SetState(ref int rwc, LockState s) {
            rwc = (rwc & ~STATE_MASK) | (int)s;
        }

        static int GetReaders(int rwc) {
            // The mask is applied before the shift, so only bits 8-15 reach the result, which
            // ranges from 0 to 255.
            return (rwc & READERS_MASK) >> 8;
        }
        static void IncrementReaders(ref int rwc) {
            rwc += READERS_ONE;
        }
        static void DecrementReaders(ref int rwc) {
            rwc -= READERS_ONE;
        }

        static int GetReadersWaiting(int rwc) {
            return (rwc & READERSWAITING_MASK) >> 16;
        }
        static void IncrementReadersWaiting(ref int rwc) {
            rwc += READERSWAITING_ONE;
        }
        static void DecrementReadersWaiting(ref int rwc, int v) {
            // Subtracts v waiting readers in one step; it is used when all queued readers are
            // taken together.
            rwc -= READERSWAITING_ONE * v;
        }

        static int GetWritersWaiting(int rwc) {
            return (rwc & WRITERSWAITING_MASK) >> 24;
        }
        static void IncrementWritersWaiting(ref int rwc) {
            rwc += WRITERSWAITING_ONE;
        }
        static void DecrementWritersWaiting(ref int rwc) {
            rwc -= WRITERSWAITING_ONE;
        }
        #endregion

        #region Interlocked Operations

        /// <summary>
        /// Takes one writer off the waiting count, but only while the state is Draining and a
        /// writer waits. It returns 1 when it did so and 0 otherwise. If the swap fails, the loop
        /// checks again against the value handed back through current, so a change by another
        /// thread can end it with 0.
        /// </summary>
        int ReleaseWaitingWriter() {
            int current = lockWord;
            while (GetState(current) == LockState.Draining && GetWritersWaiting(current) > 0) {
                int updated = current;
                DecrementWritersWaiting(ref updated);
                if (InterlockedExtensions.CompareSwapIntOut(ref lockWord, current, updated, out current))
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// In Idle state, clears the whole waiting-reader count in one swap and returns how many
        /// readers were waiting, so the caller can release that many permits; for example, 3
        /// waiting leaves 0 and returns 3. In any other state, or with none waiting, it returns 0.
        /// </summary>
        int TakeWaitingReaders() {
            int current = lockWord;
            int readersWaiting;
            while (GetState(current) == LockState.Idle && (readersWaiting = GetReadersWaiting(current)) > 0) {
                int updated = current;
                DecrementReadersWaiting(ref updated, readersWaiting);
                if (InterlockedExtensions.CompareSwapIntOut(ref lockWord, current, updated, out current))
                    return readersWaiting;
            }
            return 0;
        }

        /// <summary>
        /// Decides the state after a writer leaves. With no waiters it sets Idle. With any waiting
        /// writer it sets Draining and returns WakeReaders, whether or not readers wait. With only
        /// readers waiting it sets Idle and returns WakeWriter. The four branches cover every mix
        /// of zero and positive counts.
        /// </summary>
        static WakeAction WriterCheckToRelease(ref int rwc) {
            int oldValues, newValues = rwc;

            WakeAction retVal = WakeAction.None;
            do {
                oldValues = newValues;
                int convertedOldValues = oldValues;

                if (GetWritersWaiting(convertedOldValues) == 0 && GetReadersWaiting(convertedOldValues) == 0) {
                    SetState(ref convertedOldValues, LockState.Idle);
                } else if (GetWritersWaiting(convertedOldValues) > 0 && GetReadersWaiting(convertedOldValues) == 0) {
                    SetState(ref convertedOldValues, LockState.Draining);
                    retVal = WakeAction.WakeReaders;
                } else if (GetWritersWaiting(convertedOldValues) > 0 && GetReadersWaiting(convertedOldValues) > 0) {
                    SetState(ref convertedOldValues, LockState.Draining);
                    retVal = WakeAction.WakeReaders;
                } else if (GetWritersWaiting(convertedOldValues) == 0 && GetReadersWaiting(convertedOldValues) > 0) {
                    SetState(ref convertedOldValues, LockState.Idle);
                    retVal = WakeAction.WakeWriter;
                }

                // CompareExchange stores the edited copy only if rwc still equals oldValues.
                // Otherwise it returns the newer value, and the next pass starts from that value.
                newValues = Interlocked.CompareExchange(ref rwc, convertedOldValues, oldValues);
            } while (oldValues != newValues);

            return retVal;
        }

        /// <summary>
        /// Removes the calling reader from the active count. If it was the last one, the state
        /// becomes Draining with WakeReaders when a writer waits, or Idle otherwise; while other
        /// readers remain, the state is left as it is.
        /// </summary>
        static WakeAction ReaderCheckToRelease(ref int rwc) {
            int oldValues, newValues = rwc;

            WakeAction retVal = WakeAction.None;
            do {
                oldValues = newValues;
                int convertedOldValues = oldValues;

                DecrementReaders(ref convertedOldValues);

                if (GetReaders(convertedOldValues) <= 0) {
                    if (GetWritersWaiting(convertedOldValues) > 0) {
                        SetState(ref convertedOldValues, LockState.Draining);
                        retVal = WakeAction.WakeReaders;
                    } else {
                        SetState(ref convertedOldValues, LockState.Idle);
                    }
                }
                newValues = Interlocked.CompareExchange(ref rwc, convertedOldValues, oldValues);
            } while (oldValues != newValues);
            return retVal;
        }
        #endregion

        internal SemaphoreReaderWriterLock() : base(false, false) { }

        // Override ToString to display some internals of this lock.
        public override string ToString() {
            // lockWord is read once, so all four fields in the text come from the same snapshot.
            int rwc = lockWord;
            return string.Format(StringUtil.DecodeBase64("UwB0AGEAdABlAD0AewAwAH0ALAAgAFIAUgA9AHsAMQB9ACwAIABSAFcAPQB7ADIAfQAsACAAVwBXAD0AewAzAH0A"), GetState(rwc), GetReaders(rwc), GetReadersWaiting(rwc), GetWritersWaiting(rwc));
        }

        /// <summary>
        /// Closes both semaphores and clears the fields; any later wait or release on this lock
        /// would dereference a null field.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                this.writerSemaphore.Close();
                this.writerSemaphore = null;
                readerSemaphore.Close();
                readerSemaphore = null;
            }
        }

        protected override void OnWaitToWrite() {
            // A true result means this writer was counted as waiting. After WaitOne returns it
            // tries again instead of assuming it owns the lock, because another writer may have
            // entered first and queued it again.
            while (TryAcquireWriterLockInner(ref lockWord)) {
                writerSemaphore.WaitOne();
            }
        }

        static bool TryAcquireWriterLockInner(ref int rwc) {
            // Returns true when the caller has been queued and has to wait on the writer semaphore.
            int oldValues, newValues = rwc;
            bool retVal;

            do {
                oldValues = newValues;
                int convertedOldValues = oldValues;
                retVal = false;

                // Idle and Draining let the writer in, and Writing queues it. Pending and Reading
                // keep the current readers in but switch to Reading, so readers that arrive after
                // this writer queue behind it.
                switch (GetState(convertedOldValues)) {
                    case LockState.Idle:
                    case LockState.Draining:
                        SetState(ref convertedOldValues, LockState.Writing);
                        break;
                    case LockState.Writing:
                        IncrementWritersWaiting(ref convertedOldValues);
                        retVal = true;
                        break;
                    case LockState.Pending:
                    case LockState.Reading:
                        SetState(ref convertedOldValues, LockState.Reading);
                        IncrementWritersWaiting(ref convertedOldValues);
                        retVal = true;
                        break;
                }

                newValues = Interlocked.CompareExchange(ref rwc, convertedOldValues, oldValues);
            } while (oldValues != newValues);
            return retVal;
        }

        protected override void OnDoneWriting() {
            // The state word is already updated before any semaphore is released, so woken threads
            // see the new state when they retry.
            WakeAction action = WriterCheckToRelease(ref lockWord);
            if (action == WakeAction.WakeReaders) {
                int writersReleased = ReleaseWaitingWriter();
                if (writersReleased > 0)
                    writerSemaphore.Release(writersReleased);
            } else if (action == WakeAction.WakeWriter) {
                int readersWaiting = TakeWaitingReaders();
                if (readersWaiting > 0)
                    readerSemaphore.Release(readersWaiting);
            }
        }

        /// <summary>
        /// Reader Lock Preparation/Acquisition/Release
        /// </summary>

        protected override void OnWaitToRead() {
            // A woken reader retries from the start. For example, three readers released into Idle
            // re-enter one by one: the first sets Pending and the other two only add to the reader
            // count.
            while (TryAcquireReaderLockInner(ref lockWord)) {
                readerSemaphore.WaitOne();
            }
        }

        static bool TryAcquireReaderLockInner(ref int rwc) {
            int oldValues, newValues = rwc;

            bool retVal;
            do {
                oldValues = newValues;
                int convertedOldValues = oldValues;
                retVal = false;

                // Only Idle and Pending admit a reader; in Writing, Reading or Draining the reader
                // is counted as waiting.
                switch (GetState(convertedOldValues)) {
                    case LockState.Idle:
                        SetState(ref convertedOldValues, LockState.Pending);
                        IncrementReaders(ref convertedOldValues);
                        break;
                    case LockState.Pending:
                        IncrementReaders(ref convertedOldValues);
                        break;
                    case LockState.Writing:
                    case LockState.Reading:
                    case LockState.Draining:
                        IncrementReadersWaiting(ref convertedOldValues);
                        retVal = true;
                        break;
                }

                newValues = Interlocked.CompareExchange(ref rwc, convertedOldValues, oldValues);
            } while (oldValues != newValues);
            return retVal;
        }

        protected override void OnDoneReading() {
            // Only the last reader leaving while a writer waits produces WakeReaders. That case
            // releases one writer, and the other results need no semaphore work.
            WakeAction action = ReaderCheckToRelease(ref lockWord);

            switch (action) {
                case WakeAction.None:
                case WakeAction.WakeWriter:
                    break;

                case WakeAction.WakeReaders:
                    int writersReleased = ReleaseWaitingWriter();
                    if (writersReleased > 0)
                        writerSemaphore.Release(writersReleased);
                    break;
            }
        }
    }
}
