/*
 * Builds one user log record from a ResponseChain. The constructor requires three keys in the
 * chain's status map: the first must hold exactly SpyLogType, and the other two are parsed to
 * longs for the record and user ids. Values of two optional repeated keys become UserLogLine and
 * UserLogTransfer objects. The accessors return the stored lists themselves, and BuildText joins
 * the lines into a single text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AdminValueConversion;
using Zenlatro.ServU.Admin;
using Protocol;
using Responses;

namespace UserLogs
{
  internal class UserLogEntry
  {
    private const string TypeKey = "Type";
    private const string IdKey = "ID";
    private const string UserKey = "User";
    private const string LineKey = "Line";
    private const string FileKey = "File";
    public const string SpyLogType = "SpyLog";
    private long userId;
    private long recordId;
    private List<UserLogLine> lines;
    private List<UserLogTransfer> transfers;

    internal UserLogEntry(ResponseChain userLogNotification)
    {
      // The map is built once, and every lookup below reads from it.
      MultiValueMap vars = userLogNotification.BuildStatusMap();
      if (vars.HasKey(StringUtil.DecodeBase64("VAB5AHAAZQA=")))
      {
        // The comparison is ordinal and case-sensitive, so any other value raises an
        // ArgumentException whose message includes the value received.
        if (vars.GetEntry(StringUtil.DecodeBase64("VAB5AHAAZQA=")).GetValue() != SpyLogType)
          throw new ArgumentException(StringUtil.DecodeBase64("QQAgAFUAcwBlAHIAUwBwAHkATgBvAHQAaQBmAGkAYwBhAHQAaQBvAG4AIABjAGEAbgAgAG8AbgBsAHkAIABiAGUAIABjAG8AbgBzAHQAcgB1AGMAdABlAGQAIABmAHIAbwBtACAAYQBuACAARgB0AHAAUgBlAHMAcABvAG4AcwBlACAAdwBoAGkAYwBoACAAaQBuAGMAbAB1AGQAZQBzACAAYQAgACIAVAB5AHAAZQAiACAAawBlAHkAIAB3AGgAbwBzAGUAIAB2AGEAbAB1AGUAIABpAHMAIAAiAFMAcAB5AEwAbwBnACIALAAgAG4AbwB0ACAAIgA=") + vars.GetEntry(StringUtil.DecodeBase64("VAB5AHAAZQA=")).GetValue() + StringUtil.DecodeBase64("IgAuAA=="));
      }
      else
        throw new ArgumentException(StringUtil.DecodeBase64("QQAgAFUAcwBlAHIAUwBwAHkATgBvAHQAaQBmAGkAYwBhAHQAaQBvAG4AIABjAGEAbgAgAG8AbgBsAHkAIABiAGUAIABjAG8AbgBzAHQAcgB1AGMAdABlAGQAIABmAHIAbwBtACAAYQBuACAARgB0AHAAUgBlAHMAcABvAG4AcwBlACAAdwBoAGkAYwBoACAAaQBuAGMAbAB1AGQAZQBzACAAYQAgACIAVAB5AHAAZQAiACAAawBlAHkAIAB3AGgAbwBzAGUAIAB2AGEAbAB1AGUAIABpAHMAIAAiAFMAcAB5AEwAbwBnACIALAAgAGIAdQB0ACAAdABoAGUAIABrAGUAeQAgAHcAYQBzACAAbgBvAHQAIABmAG8AdQBuAGQALgA="));
      // The keys are checked in order, so when several are missing only the first absent one is
      // reported.
      if (vars.HasKey(StringUtil.DecodeBase64("SQBEAA==")))
        this.recordId = ValueConverter.ParseLong(vars.GetEntry(StringUtil.DecodeBase64("SQBEAA==")).GetValue());
      else
        throw new ArgumentException(StringUtil.DecodeBase64("QQAgAFUAcwBlAHIAUwBwAHkATgBvAHQAaQBmAGkAYwBhAHQAaQBvAG4AIABjAGEAbgAgAG8AbgBsAHkAIABiAGUAIABjAG8AbgBzAHQAcgB1AGMAdABlAGQAIABmAHIAbwBtACAAYQBuACAARgB0AHAAUgBlAHMAcABvAG4AcwBlACAAdwBoAGkAYwBoACAAaQBuAGMAbAB1AGQAZQBzACAAYQAgACIASQBEACIAIABrAGUAeQAsACAAYgB1AHQAIAB0AGgAZQAgAGsAZQB5ACAAdwBhAHMAIABuAG8AdAAgAGYAbwB1AG4AZAAuAA=="));
      if (vars.HasKey(StringUtil.DecodeBase64("VQBzAGUAcgA=")))
        this.userId = ValueConverter.ParseLong(vars.GetEntry(StringUtil.DecodeBase64("VQBzAGUAcgA=")).GetValue());
      else
        throw new ArgumentException(StringUtil.DecodeBase64("QQAgAFUAcwBlAHIAUwBwAHkATgBvAHQAaQBmAGkAYwBhAHQAaQBvAG4AIABjAGEAbgAgAG8AbgBsAHkAIABiAGUAIABjAG8AbgBzAHQAcgB1AGMAdABlAGQAIABmAHIAbwBtACAAYQBuACAARgB0AHAAUgBlAHMAcABvAG4AcwBlACAAdwBoAGkAYwBoACAAaQBuAGMAbAB1AGQAZQBzACAAYQAgACIAVQBzAGUAcgAiACAAawBlAHkALAAgAGIAdQB0ACAAdABoAGUAIABrAGUAeQAgAHcAYQBzACAAbgBvAHQAIABmAG8AdQBuAGQALgA="));
      // Both lists are created before the optional keys are read, so they are empty rather than
      // null when no line or file values exist.
      this.lines = new List<UserLogLine>();
      this.transfers = new List<UserLogTransfer>();
      if (vars.HasKey(StringUtil.DecodeBase64("TABpAG4AZQA=")))
      {
        // Each value of the repeated key yields one UserLogLine, in the order that GetValues
        // returns them.
        List<string> lineValues = vars.GetValues(StringUtil.DecodeBase64("TABpAG4AZQA="));
        foreach (string lineValue in lineValues)
          this.lines.Add(new UserLogLine(lineValue));
      }
      // Without file values, the constructor returns here and leaves transfers empty.
      if (!vars.HasKey(FileKey))
        return;
      List<string> fileValues = vars.GetValues(FileKey);
      foreach (string fileValue in fileValues)
        this.transfers.Add(new UserLogTransfer(fileValue));
    }

    internal long UserId() => this.userId;

    internal long RecordId() => this.recordId;

    /// <summary>
    /// Returns the stored list itself, so any change the caller makes alters this entry.
    /// </summary>
    internal List<UserLogLine> Lines() => this.lines;

    internal List<UserLogTransfer> Transfers() => this.transfers;

    internal string ToText() => this.BuildText(true);

    /// <summary>
    /// Each line is followed by Environment.NewLine, so two lines give text ending in a newline and
    /// no lines give an empty string. includeDetails picks ToString over LineText.
    /// </summary>
    internal string BuildText(bool includeDetails)
    {
      StringBuilder builder = new StringBuilder();
      foreach (UserLogLine line in this.lines)
      {
        if (includeDetails)
          builder.Append(line.ToString());
        else
          builder.Append(line.LineText);
        builder.Append(Environment.NewLine);
      }
      return builder.ToString();
    }
  }
}
