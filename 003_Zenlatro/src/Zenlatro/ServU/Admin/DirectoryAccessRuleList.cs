using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Zenlatro.Collections.Generic;

namespace Zenlatro.ServU.Admin
{
	/// <summary>
	/// Provides access to a list of directory access rules.
	/// </summary>
	public class DirectoryAccessRuleList : IEnumerable<DirectoryAccessRule>
	{
		OrderableList<DirectoryAccessRule> rules;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Zenlatro.ServU.Admin.DirectoryAccessRuleList"/> class.
		/// </summary>
		public DirectoryAccessRuleList()
		{
			rules = new OrderableList<DirectoryAccessRule>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Zenlatro.ServU.Admin.DirectoryAccessRuleList"/> class.
		/// </summary>
		/// <param name="directoryAccessRuleListToCopy">The <see cref="T:Zenlatro.ServU.Admin.DirectoryAccessRuleList"/> to copy items from.</param>
		public DirectoryAccessRuleList(DirectoryAccessRuleList directoryAccessRuleListToCopy)
		{
			rules = new OrderableList<DirectoryAccessRule>(directoryAccessRuleListToCopy.rules);
		}

		internal DirectoryAccessRuleList(
			IEnumerable<string> rules)
			: this()
		{
			AddFromStrings(rules);
		}

		/// <summary>
		/// Tests whether the specified System.Object is equal to the current Object.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}

			if (GetType() != obj.GetType()) // need this check in addition to the previous to allow for derived classes to get caught
			{
				return false;
			}

			DirectoryAccessRuleList dal = (DirectoryAccessRuleList)obj;

			if (Count != dal.Count)
			{
				return false;
			}

			for (int i = 0; i < Count; i++)
			{
				if (!this[i].Equals(dal[i]))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>A hash code for the directory access rule list.</returns>
		/// <remarks>
		/// All Zenlatro.ServU.Admin classes also implement a value-style comparison by overriding the <see cref="M:System.Object.Equals(System.Object)"/>, <see cref="M:System.Object.GetHashCode"/>, 
		/// and <see cref="M:System.Object.ToString"/> methods.
		/// </remarks>
		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}

		/// <summary>
		/// Gets or sets the directory access rule at the specified index by using an integer.
		/// </summary>
		/// <value>A <see cref="T:Zenlatro.ServU.Admin.DirectoryAccessRule"/> instance that represents the directory access rule.</value>
		public DirectoryAccessRule this[int index]
		{
			get { return rules[index]; }
			set { rules[index] = value; }
		}

		/// <summary>
		/// Gets a count of the total number of entries in the list of directory access entries.
		/// </summary>
		public int Count
		{
			get { return rules.Count; }
		}

		/// <summary>
		/// Adds a directory access rule to the list.
		/// </summary>
		/// <param name="path">The path the permissions will be applied to.</param>
		/// <param name="permissions"></param>
		/// <remarks>
		/// This overload creates a public <see cref="T:Zenlatro.ServU.Admin.DirectoryAccessRule"/> with a null <see cref="P:Zenlatro.ServU.Admin.DirectoryAccessRule.Group"/>. Use the
		/// <see cref="M:Zenlatro.ServU.Admin.DirectoryAccessRuleList.Add(Zenlatro.ServU.Admin.DirectoryAccessRule)"/>
		/// overload to add directory access rules with groups.
		/// </remarks>
		public void Add(
			string path, DirectoryPermissions permissions)
		{
			rules.Add(new DirectoryAccessRule(path, permissions));
		}

		internal void AddWithGroup(
			string path, DirectoryPermissions permissions, string group)
		{
			rules.Add(new DirectoryAccessRule(path, permissions, group));
		}

		/// <summary>
		/// Adds a directory access rule to the list.
		/// </summary>
		/// <param name="directoryAccessRule">A <see cref="T:Zenlatro.ServU.Admin.DirectoryAccessRule"/> instance that represents the directory access rule to add.</param>
		public void Add(DirectoryAccessRule directoryAccessRule)
		{
			rules.Add(directoryAccessRule);
		}

		internal void AddFromString(
			string value)
		{
			Add(new DirectoryAccessRule(value));
		}

		internal void AddFromStrings(
			IEnumerable<string> directoryAccessRuleStringList)
		{
			foreach (string item in directoryAccessRuleStringList)
				AddFromString(item);
		}

		/// <summary>
		/// Removes a directory access rule from the list.
		/// </summary>
		/// <param name="directoryAccessRule">A <see cref="T:Zenlatro.ServU.Admin.DirectoryAccessRule"/> instance that represents the directory access rule to remove.</param>
		public bool Remove(DirectoryAccessRule directoryAccessRule)
		{
			return rules.Remove(directoryAccessRule);
		}

		/// <summary>
		/// Removes a directory access rule at the specified index.
		/// </summary>
		/// <param name="index">The index of the directory access rule to remove.</param>
		public void RemoveAt(int index)
		{
			rules.RemoveAt(index);
		}

		/// <summary>
		/// Removes all the directory access rules from the list.
		/// </summary>
		public void Clear()
		{
			rules.Clear();
		}

		/// <summary>
		/// Moves a directory access rule up in the priority list.
		/// </summary>
		/// <param name="index">The index of the <c>DirectoryAccessRule</c> to move up.</param>
		/// <exception cref="T:System.ArgumentOutOfRangeException">The <em>index</em> parameter is out of range.</exception>
		public void MoveUp(int index)
		{
			rules.MoveUp(index);
		}

		/// <summary>
		/// Moves a directory access rule down in the priority list.
		/// </summary>
		/// <param name="index">The index of the <c>DirectoryAccessRule</c> to move down.</param>
		/// <exception cref="T:System.ArgumentOutOfRangeException">The <em>index</em> parameter is out of range.</exception>
		public void MoveDown(int index)
		{
			rules.MoveDown(index);
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <returns>A string with one directory access rule per line.</returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			foreach (DirectoryAccessRule dar in rules)
			{
				sb.Append(dar.ToString());
				sb.Append(System.Environment.NewLine);
			}

			return sb.ToString();
		}

		/// <summary>
		/// Returns a List of string instances with each index being the result of each item's
		/// DirectoryAccessRule.ToSerializedString that can be used to reconstruct the DirectoryAccessRuleList.
		/// </summary>
		/// <returns></returns>
		internal
			List<string>
		ToStringList()
		{
			List<string> transferStringList = new List<string>(rules.Count);

			foreach (DirectoryAccessRule dar in rules)
				transferStringList.Add(dar.ToSerializedString());

			return transferStringList;
		}

		/// <summary>
		/// Returns a string array with each element being the result of each item's
		/// DirectoryAccessRule.ToSerializedString that can be used to reconstruct the DirectoryAccessRuleList.
		/// </summary>
		/// <returns></returns>
		internal
			string[]
		ToStringArray()
		{
			return ToStringList().ToArray();
		}

		/// <summary>
		/// Creates a new instance of the <see cref="T:Zenlatro.ServU.Admin.DirectoryAccessRuleList"/> class from a list of strings.
		/// </summary>
		/// <param name="transferStringList">Strings in the format returned by the 
		/// DirectoryAccessRuleList ToStringList method.</param>
		/// <returns></returns>
		internal static
			DirectoryAccessRuleList
		FromStringList(List<string> transferStringList)
		{
			DirectoryAccessRuleList lal = new DirectoryAccessRuleList();
			lal.AddFromStrings(transferStringList);
			return lal;
		}

		/// <summary>
		/// Creates a new instance of the <see cref="T:Zenlatro.ServU.Admin.DirectoryAccessRuleList"/> class from an array of strings.
		/// </summary>
		/// <param name="transferStringList">Strings in the format returned by the 
		/// DirectoryAccessRuleList ToStringArray method.</param>
		/// <returns></returns>
		internal static
			DirectoryAccessRuleList
		FromStringArray(string[] transferStringList)
		{
			DirectoryAccessRuleList aal = new DirectoryAccessRuleList();
			aal.AddFromStrings(transferStringList);
			return aal;
		}

		/// <summary>
		/// Returns an <see cref="T:System.Collections.IEnumerator"/> that can be used to inspect the <see cref="T:Zenlatro.ServU.Admin.DirectoryAccessRuleList"/> list.
		/// </summary>
		/// <returns>An <c>IEnumerator</c> to inspect the list of <see cref="T:Zenlatro.ServU.Admin.DirectoryAccessRule"/> instances.</returns>
		public
			IEnumerator
		GetEnumerator()
		{
			return rules.GetEnumerator();
		}

		/// <summary>
		/// Returns an <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to inspect the <see cref="T:Zenlatro.ServU.Admin.DirectoryAccessRuleList"/>.
		/// </summary>
		/// <returns>An <c>IEnumerator</c> to inspect the list of <see cref="T:Zenlatro.ServU.Admin.DirectoryAccessRule"/> instances.</returns>
		IEnumerator<DirectoryAccessRule>
			IEnumerable<DirectoryAccessRule>.GetEnumerator()
		{
			return rules.GetEnumerator();
		}
	}
}
