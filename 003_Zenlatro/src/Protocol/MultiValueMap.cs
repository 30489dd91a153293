using System.Collections.Generic;
using System.Linq;
using KeyValueModel;

namespace Protocol
{
	/// <summary>
	/// Ordered map of keys to one or more values. Each key has one entry node; further values of the
	/// same key hang off that node through its Parent chain, in the order they were added.
	/// </summary>
	internal class MultiValueMap
	{
		private List<KeyValueNode> entries = new List<KeyValueNode>();

		internal List<KeyValueNode> Entries()
		{
			return entries;
		}

		internal bool HasKey(string key)
		{
			return GetEntry(key) != null;
		}

		/// <summary>
		/// Gets the entry node of the key, or null when the key is absent.
		/// </summary>
		internal KeyValueNode GetEntry(string key)
		{
			return entries.Find(delegate(KeyValueNode entry) { return entry.Key() == key; });
		}

		/// <summary>
		/// Gets every value of the key in order; empty when the key is absent.
		/// </summary>
		internal List<string> GetValues(string key)
		{
			List<string> values = new List<string>();
			for (KeyValueNode node = GetEntry(key); node != null; node = node.Parent())
			{
				values.Add(node.Value());
			}
			return values;
		}

		internal void AddValue(string key, string value)
		{
			KeyValueNode node = GetEntry(key);
			if (node == null)
			{
				entries.Add(new KeyValueNode(key, value));
				return;
			}
			while (node.Parent() != null)
			{
				node = node.Parent();
			}
			node.SetParent(new KeyValueNode(key, value));
		}

		internal void SetValue(string key, string value)
		{
			SetArray(key, new string[] { value });
		}

		internal void SetArray(string key, string[] values)
		{
			entries.Remove(GetEntry(key));
			foreach (string value in values)
			{
				AddValue(key, value);
			}
		}

		internal MultiValueMap Clone()
		{
			MultiValueMap copy = new MultiValueMap();
			foreach (KeyValueNode entry in entries)
			{
				copy.SetArray(entry.Key(), GetValues(entry.Key()).ToArray());
			}
			return copy;
		}

		public override bool Equals(object obj)
		{
			MultiValueMap other = obj as MultiValueMap;
			if (other == null || other.entries.Count != entries.Count)
			{
				return false;
			}
			foreach (KeyValueNode entry in entries)
			{
				if (!GetValues(entry.Key()).SequenceEqual(other.GetValues(entry.Key())))
				{
					return false;
				}
			}
			return true;
		}

		public override int GetHashCode()
		{
			int hash = 0;
			foreach (KeyValueNode entry in entries)
			{
				hash ^= entry.GetHashCode();
			}
			return hash;
		}
	}
}
