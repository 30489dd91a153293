/*
 * Provides atomic read-modify-write helpers on a shared int or reference, built on
 * Interlocked.CompareExchange. Each bitwise, masked, add, min and max method works the same way.
 * It reads the target, computes a new value from that snapshot and retries until CompareExchange
 * finds the target unchanged. It then returns the value held just before its write. The single-bit
 * helpers build on OrInt, AndInt and XorInt and report the prior state of one bit.
 */
using System;
using System.Threading;

namespace AtomicOperations
{
  internal static class InterlockedExtensions
  {
    /// <summary>
    /// Returns true only when the target held comparand and was replaced; the Out variants also
    /// hand back the value that was found.
    /// </summary>
    public static bool CompareSwapInt(ref int target, int comparand, int value) => Interlocked.CompareExchange(ref target, value, comparand) == comparand;

    public static bool CompareSwapIntOut(ref int target, int comparand, int value, out int original) => (original = Interlocked.CompareExchange(ref target, value, comparand)) == comparand;

    /// <summary>
    /// With the class constraint, == compares references, so an equal but distinct object does not
    /// count as a match.
    /// </summary>
    public static bool CompareSwapRef<T>(ref T target, T comparand, T value) where T : class => Interlocked.CompareExchange<T>(ref target, value, comparand) == comparand;

    public static bool CompareSwapRefOut<T>(ref T target, T comparand, T value, out T original) where T : class => (original = Interlocked.CompareExchange<T>(ref target, value, comparand)) == comparand;

    public static int AndInt(ref int target, int operand)
    {
      int expected;
      int actual = target;
      do
      {
        expected = actual;
        // If another thread changed target after the snapshot, CompareExchange writes nothing and
        // returns the newer value, which becomes the next snapshot; without the loop that
        // concurrent change would be lost.
        actual = Interlocked.CompareExchange(ref target, expected & operand, expected);
      }
      while (expected != actual);
      // Here actual equals expected, the value before the write. For example, target 0b1010 with
      // operand 0b0110 becomes 0b0010, and 0b1010 is returned.
      return actual;
    }

    public static int OrInt(ref int target, int operand)
    {
      int expected;
      int actual = target;
      do
      {
        expected = actual;
        actual = Interlocked.CompareExchange(ref target, expected | operand, expected);
      }
      while (expected != actual);
      return actual;
    }

    public static int XorInt(ref int target, int operand)
    {
      int expected;
      int actual = target;
      do
      {
        expected = actual;
        actual = Interlocked.CompareExchange(ref target, expected ^ operand, expected);
      }
      while (expected != actual);
      return actual;
    }

    public static int MaskAnd(ref int target, int operand, int mask)
    {
      int expected;
      int actual = target;
      do
      {
        expected = actual;
        actual = Interlocked.CompareExchange(ref target, (expected & mask) & operand, expected);
      }
      while (expected != actual);
      return actual;
    }

    public static int MaskOr(ref int target, int operand, int mask)
    {
      int expected;
      int actual = target;
      do
      {
        expected = actual;
        // Bits outside mask are cleared before operand is combined: target 0xFF, mask 0x0F and
        // operand 0x30 give 0x3F.
        actual = Interlocked.CompareExchange(ref target, (expected & mask) | operand, expected);
      }
      while (expected != actual);
      return actual;
    }

    public static int MaskXor(ref int target, int operand, int mask)
    {
      int expected;
      int actual = target;
      do
      {
        expected = actual;
        actual = Interlocked.CompareExchange(ref target, (expected & mask) ^ operand, expected);
      }
      while (expected != actual);
      return actual;
    }

    public static int SetMaskedBits(ref int target, int clearBits, int setBits)
    {
      int expected;
      int actual = target;
      do
      {
        expected = actual;
        // Because & binds tighter than |, clearBits are removed first and setBits are then added,
        // so a bit named in both ends up set.
        actual = Interlocked.CompareExchange(ref target, expected & ~clearBits | setBits, actual);
      }
      while (expected != actual);
      return actual;
    }

    public static bool TrySetBit(ref int target, int bitIndex)
    {
      int num = 1 << bitIndex;
      // The result tells whether the bit was already set before the call, not whether this call
      // changed it. bitIndex 3 uses mask 8, and C# keeps only the low five bits of the shift
      // count, so 35 also yields 8.
      return (InterlockedExtensions.OrInt(ref target, num) & num) != 0;
    }

    public static bool TryClearBit(ref int target, int bitIndex)
    {
      int num = 1 << bitIndex;
      return (InterlockedExtensions.AndInt(ref target, ~num) & num) != 0;
    }

    public static bool TryToggleBit(ref int target, int bitIndex)
    {
      int num = 1 << bitIndex;
      return (InterlockedExtensions.XorInt(ref target, num) & num) != 0;
    }

    public static int AddMasked(ref int target, int addend, int mask)
    {
      int expected;
      int actual = target;
      do
      {
        expected = actual;
        // The addition wraps on overflow unless the build enables checked arithmetic.
        actual = Interlocked.CompareExchange(ref target, (expected & mask) + addend, expected);
      }
      while (expected != actual);
      return actual;
    }

    public static int MaxInt(ref int target, int value)
    {
      int expected;
      int actual = target;
      do
      {
        expected = actual;
        // When value is not larger, the same number is written back, so an uncontended call still
        // finishes on its first pass.
        actual = Interlocked.CompareExchange(ref target, Math.Max(expected, value), expected);
      }
      while (expected != actual);
      return actual;
    }

    public static int MinInt(ref int target, int value)
    {
      int expected;
      int actual = target;
      do
      {
        expected = actual;
        actual = Interlocked.CompareExchange(ref target, Math.Min(expected, value), expected);
      }
      while (expected != actual);
      return actual;
    }
  }
}
