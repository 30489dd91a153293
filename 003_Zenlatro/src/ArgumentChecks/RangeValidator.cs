/*
 * Checks that an int or double argument lies within an inclusive range and throws
 * ArgumentOutOfRangeException otherwise, with a message built by Messages from the description and
 * from values formatted by ValueConverter. The Except variants first accept one sentinel value,
 * which may lie outside the range.
 */
using System;
using AdminMessages;
using AdminValueConversion;

namespace ArgumentChecks
{
  internal static class RangeValidator
  {
    internal static void ValidateIntRange(string paramName, string description, int value, int min, int max)
    {
      if (value < min || value > max)
        throw new ArgumentOutOfRangeException(paramName, Messages.RangeMessage(description, ValueConverter.FormatInt(value), ValueConverter.FormatInt(min), ValueConverter.FormatInt(max)));
    }

    /// <summary>
    /// Example with min 1, max 10 and unspecifiedValue -1: -1 returns at once, 0 throws and 10
    /// passes. The sentinel test must come first because the sentinel may sit outside the bounds.
    /// </summary>
    internal static void ValidateIntRangeExcept(string paramName, string description, int value, int min, int max, int unspecifiedValue)
    {
      if (value == unspecifiedValue)
        return;
      if (value < min || value > max)
        throw new ArgumentOutOfRangeException(paramName, Messages.RangeOrUnspecifiedMessage(description, ValueConverter.FormatInt(value), ValueConverter.FormatInt(min), ValueConverter.FormatInt(max), ValueConverter.FormatInt(unspecifiedValue)));
    }

    internal static void ValidateDoubleRange(string paramName, string description, double value, double min, double max)
    {
      // A NaN value passes, because both comparisons with NaN are false.
      if (value < min || value > max)
        throw new ArgumentOutOfRangeException(paramName, Messages.RangeMessage(description, ValueConverter.FormatDouble(value), ValueConverter.FormatDouble(min), ValueConverter.FormatDouble(max)));
    }

    internal static void ValidateDoubleRangeExcept(string paramName, string description, double value, double min, double max, double unspecifiedValue)
    {
      if (value == unspecifiedValue)
        return;
      if (value < min || value > max)
        throw new ArgumentOutOfRangeException(paramName, Messages.RangeOrUnspecifiedMessage(description, ValueConverter.FormatDouble(value), ValueConverter.FormatDouble(min), ValueConverter.FormatDouble(max), ValueConverter.FormatDouble(unspecifiedValue)));
    }
  }
}
