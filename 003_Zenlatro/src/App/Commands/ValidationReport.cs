/*
 * Holds the ordered lines of a report as ProtocolLine entries, together with an IntRange of
 * accepted status codes. Lines are added one at a time, from arrays, or from a MultiValueMap whose
 * entries are walked up through their parent chains. Each append moves the last-line flag onto the
 * newest entry. Constructors chain so that the lines exist before the range is set. The finished
 * report is read back as newline-separated text or as a key-to-value dictionary.
 */
namespace App.Commands
{
	using App.Protocol;
	using Ranges;
	using KeyValueModel;
	using global::Protocol;
	using System.Collections.Generic;
	using System.Text;
	using System;
	internal class ValidationReport
	{
		private   List<ProtocolLine> entries;
		private   IntRange statusCodes;
		internal ValidationReport()
		{
			entries = new List<ProtocolLine>();
			statusCodes = new IntRange();
		}
		internal ValidationReport(string message)
		: this()
		{
			AddMessage(message);
		}
		internal ValidationReport(string message, int expectedStatusCode)
		: this(message)
		{
			// Minimum and maximum get the same value, so an expectedStatusCode of 550 gives the
			// range 550 to 550.
			StatusCodes().SetMinimum(expectedStatusCode);
			StatusCodes().SetMaximum(expectedStatusCode);
		}
		internal ValidationReport(string message, int expectedStatusCodeMin, int expectedStatusCodeMax)
		: this(message)
		{
			StatusCodes().SetMinimum(expectedStatusCodeMin);
			StatusCodes().SetMaximum(expectedStatusCodeMax);
		}
		internal ValidationReport(string[] messages)
		: this()
		{
			foreach ( string value   in  messages )
			{
				AddMessage(value);
			}
		}
		internal ValidationReport(string[] messages, int expectedStatusCode)
		: this(messages)
		{
			StatusCodes().SetMinimum(expectedStatusCode);
			StatusCodes().SetMaximum(expectedStatusCode);
		}
		internal ValidationReport(string[] messages, int expectedStatusCodeMin, int expectedStatusCodeMax)
		: this(messages)
		{
			StatusCodes().SetMinimum(expectedStatusCodeMin);
			StatusCodes().SetMaximum(expectedStatusCodeMax);
		}
		internal ValidationReport(string message, MultiValueMap variableCollection)
		: this()
		{
			ResetWithVariables(message, variableCollection);
		}
		internal ValidationReport(string message, MultiValueMap variableCollection, int expectedStatusCode)
		: this(message, variableCollection)
		{
			StatusCodes().SetMinimum(expectedStatusCode);
			StatusCodes().SetMaximum(expectedStatusCode);
		}
		internal ValidationReport(string message, MultiValueMap variableCollection, int expectedStatusCodeMin, int expectedStatusCodeMax)
		: this(message, variableCollection)
		{
			StatusCodes().SetMinimum(expectedStatusCodeMin);
			StatusCodes().SetMaximum(expectedStatusCodeMax);
		}
		internal   void ExpectStatus(string message, MultiValueMap variables, int statusCode)
		{
			ExpectStatusRange(message, variables, statusCode, statusCode);
		}

		internal   void ExpectStatusRange(string message, MultiValueMap variables, int statusCodeMin, int statusCodeMax)
		{
			// ResetWithVariables replaces the entries but leaves the range alone, so the range is
			// set explicitly afterwards.
			ResetWithVariables(message, variables);
			StatusCodes().SetMinimum(statusCodeMin);
			StatusCodes().SetMaximum(statusCodeMax);
		}

		internal   void ResetWithVariables(string message, MultiValueMap variables)
		{
			Entries().Clear();
			// The heading line is built with the one-argument ProtocolLine constructor instead of
			// AddMessage; each keyed line that follows clears the last-line flag of the line
			// before it.
			Entries().Add(new ProtocolLine(message));
			foreach ( KeyValueNode entry   in  variables.Entries())
			{
				KeyValueNode node;
				// Adds the entry and then each ancestor until Parent returns null, so an ancestor
				// shared by several entries is added once per entry.
				for ( node = entry; node != null; node = node.Parent() )
				{
					AddKeyedMessage(node.Key(), node.Value());
				}
			}
		}

		internal   IntRange StatusCodes()
		{
			return statusCodes;
		}
		internal   void StatusCodes(IntRange range)
		{
			statusCodes = range;
		}
		internal   int EntryCount()
		{
			return Entries().Count;
		}
		internal   List<ProtocolLine> Entries()
		{
			return entries;
		}
		internal   void AddMessage(string message)
		{
			if ( Entries().Count > 0 )
			{
				// Clears the flag on the current last entry so that the newly added line becomes
				// the one marked last.
				Entries()[Entries().Count - 1].SetLastLine(false);
			}
			Entries().Add(new ProtocolLine(message, true));
		}
		internal   void AddKeyedMessage(string key, string value)
		{
			if ( Entries().Count > 0 )
			{
				Entries()[Entries().Count - 1].SetLastLine(false);
			}
			Entries().Add(new ProtocolLine(key, value, true));
		}
		internal   void AddJoinedMessage(string key, string[] values)
		{
			// The values are joined with the separator decoded from the constant, then stored as a
			// single keyed line.
			string joined = string.Join(StringUtil.DecodeBase64("fAA="), values);
			AddKeyedMessage(key, joined);
		}
		internal   void Reset()
		{
			Entries().Clear();
			// A fresh IntRange replaces the old one, dropping any bounds set through the
			// constructors or ExpectStatusRange.
			statusCodes = new IntRange();
		}

		public override string ToString()
		{
			return BuildText();
		}
		internal   string BuildText()
		{
			StringBuilder builder = new StringBuilder();
			foreach ( ProtocolLine line   in  entries )
			{
				builder.Append(line.ToString());
				// Every line, the final one included, is followed by Environment.NewLine; an empty
				// report yields an empty string.
				builder.Append(Environment.NewLine);
			}
			return builder.ToString();
		}
		internal   Dictionary<string, string> ToDictionary()
		{
			var result = new Dictionary<string, string>(entries.Count);
			foreach ( ProtocolLine line   in  entries )
			{
				// Dictionary.Add throws ArgumentException when two entries share a key, which
				// happens when ResetWithVariables adds a shared ancestor node twice.
				result.Add(line.Key(), line.Value());
			}
			return result;
		}
	}

}
