/*
 * Holds an inclusive integer range, 0 to 0 by default, with getters and setters, and tests whether
 * it encloses another range.
 */
using System;

namespace Ranges {
    // Small internal class used to hold ranges.
    internal class IntRange {
        private Int32 minimum = 0;
        private Int32 maximum = 0;

        internal IntRange() { }
        internal IntRange(Int32 min, Int32 max) {
            minimum = min;
            maximum = max;
        }

        internal Int32 GetMinimum() { return minimum; }
        internal void SetMinimum(Int32 value) { minimum = value; }
        internal Int32 GetMaximum() { return maximum; }
        internal void SetMaximum(Int32 value) { maximum = value; }

        /// <summary>
        /// Both ends are inclusive: [1,10] covers [1,10] and [3,7] but not [0,5]. Bound order is
        /// never checked, and a null test throws when its getter is called.
        /// </summary>
        internal bool Covers(IntRange test) {
            if (this.GetMinimum() <= test.GetMinimum() && this.GetMaximum() >= test.GetMaximum()) {
                return true;
            }
            return false;
        }

        internal bool DoesNotCover(IntRange test) {
            return !Covers(test);
        }
    }
}
