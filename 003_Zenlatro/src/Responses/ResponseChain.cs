using System;
using System.Collections.Generic;
using System.Text;
using App.Protocol;
using Protocol;
using Ranges;

namespace Responses
{
	/// <summary>
	/// The server's replies to one request, one link per reply. Each link keeps its lines with the
	/// status code each line carried; the links after it follow through GetNext.
	/// </summary>
	internal class ResponseChain
	{
		private List<int> codes = new List<int>();
		private List<string> lines = new List<string>();
		private ResponseChain next;
		private ResponseChain first;

		internal ResponseChain()
		{
			first = this;
		}

		internal void AddLine(int statusCode, string text)
		{
			codes.Add(statusCode);
			lines.Add(text);
		}

		internal ResponseChain GetNext()
		{
			return next;
		}

		internal void SetNext(ResponseChain link)
		{
			next = link;
		}

		internal void SetFirst(ResponseChain link)
		{
			first = link;
		}

		/// <summary>
		/// Gets the status code of this reply, or -1 when its lines carry different codes.
		/// </summary>
		internal int GetStatusCode()
		{
			if (codes.Count == 0 || codes.Exists(delegate(int code) { return code != codes[0]; }))
			{
				return -1;
			}
			return codes[0];
		}

		/// <summary>
		/// Gets the lowest and highest status code of this reply and the replies after it.
		/// </summary>
		internal IntRange GetRange()
		{
			IntRange range = new IntRange(int.MaxValue, int.MinValue);
			for (ResponseChain link = this; link != null; link = link.next)
			{
				foreach (int code in link.codes)
				{
					range.SetMinimum(Math.Min(range.GetMinimum(), code));
					range.SetMaximum(Math.Max(range.GetMaximum(), code));
				}
			}
			return range;
		}

		/// <summary>
		/// Collects the key and value lines of this reply and the replies after it; a key that comes
		/// several times keeps every value in order.
		/// </summary>
		internal MultiValueMap BuildStatusMap()
		{
			MultiValueMap map = new MultiValueMap();
			for (ResponseChain link = this; link != null; link = link.next)
			{
				foreach (string line in link.lines)
				{
					int separator = line.IndexOf(ProtocolLine.KeySeparator);
					if (separator >= 0)
					{
						map.AddValue(line.Substring(0, separator), line.Substring(separator + 1));
					}
				}
			}
			return map;
		}

		public override string ToString()
		{
			return ToFormattedString(true);
		}

		/// <summary>
		/// Writes every line of this reply and the replies after it, one per text line, each after
		/// its status code when includeStatusCodes is set.
		/// </summary>
		internal string ToFormattedString(bool includeStatusCodes)
		{
			StringBuilder builder = new StringBuilder();
			for (ResponseChain link = this; link != null; link = link.next)
			{
				for (int i = 0; i < link.lines.Count; i++)
				{
					if (includeStatusCodes)
					{
						builder.Append(link.codes[i]).Append(' ');
					}
					builder.Append(link.lines[i]).Append(Environment.NewLine);
				}
			}
			return builder.ToString();
		}
	}
}
