using System;
using System.Text;

namespace Zenlatro.ServU.Admin
{
	/// <summary>
	/// Represents a directory access rule.
	/// </summary>
	public class DirectoryAccessRule
	{
		string path;
		DirectoryPermissions permissions;
		string group;

		internal DirectoryAccessRule()
		{
		}

		internal DirectoryAccessRule(string value)
			: this(value.Split(new char[] { '|' }))
		{
		}

		internal DirectoryAccessRule(string[] values)
		{
			if (values.Length >= 3)
			{
				Initialize(values[0], DirectoryPermissions.Parse(values[1]), values[2]);
			}
			else if (values.Length == 2)
			{
				Initialize(values[0], DirectoryPermissions.Parse(values[1]));
			}
			else
			{
				throw new System.ArgumentException(StringUtil.DecodeBase64("QQAgAGQAaQByAGUAYwB0AG8AcgB5ACAAYQBjAGMAZQBzAHMAIAByAHUAbABlACwAIAB3AGgAZQBuACAAYwBvAG4AcwB0AHIAdQBjAHQAZQBkACAAZgByAG8AbQAgAGEAbgAgAGEAcgByAGEAeQAgAG8AZgAgAHMAdAByAGkAbgBnAHMALAAgAG0AdQBzAHQAIABiAGUAIABjAG8AbgBzAHQAcgB1AGMAdABlAGQAIABmAHIAbwBtACAAYQBuACAAYQByAHIAYQB5ACAAbwBmACAAYQB0ACAAbABlAGEAcwB0ACAAMgAgAHMAdAByAGkAbgBnAHMALgA="));
			}
		}

		/// <summary>
		/// Intializes a new instance of the <see cref="T:Zenlatro.ServU.Admin.DirectoryAccessRule"/> class.
		/// </summary>
		/// <param name="path"></param>
		/// <param name="permissions"></param>
		/// <remarks>
		/// This constructor sets <see cref="P:Zenlatro.ServU.Admin.DirectoryAccessRule.Group"/> to <see langword="null"/>.
		/// </remarks>
		public DirectoryAccessRule(string path, DirectoryPermissions permissions)
			: this(path, permissions, null)
		{
		}

		/// <summary>
		/// Intializes a new instance of the <see cref="T:Zenlatro.ServU.Admin.DirectoryAccessRule"/> class.
		/// </summary>
		/// <param name="path"></param>
		/// <param name="accessPermissions"></param>
		/// <param name="group"></param>
		internal DirectoryAccessRule(
			string path, DirectoryPermissions accessPermissions, string group)
		{
			Initialize(path, accessPermissions, group);
		}

		private void Initialize(
			string path, DirectoryPermissions accessPermissions)
		{
			this.path = path;
			permissions = accessPermissions;
		}

		private void Initialize(
			string path, DirectoryPermissions accessPermissions, string group)
		{
			this.path = path;
			permissions = accessPermissions;
			this.group = group;
		}

		/// <summary>
		/// Tests whether the specified System.Object is equal to the current Object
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

			DirectoryAccessRule otherdar = (DirectoryAccessRule)obj;

			// comparing the paths
			if (!Path.Equals(otherdar.Path))
			{
				return false;
			}

			// comparing the permissions
			if (!Permissions.Equals(otherdar.Permissions))
			{
				return false;
			}

			// only check the groups if the group of at least one of the instances isn't null; don't compare if both instances have null groups
			if (this.Group != null && otherdar.Group != null)
			{
				if (!this.Group.Equals(otherdar.Group))
				{
					return false;
				}
			}
			else if (this.Group != null || otherdar.Group != null) // if one of them is null return false
				return false;

			return true;
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// All Zenlatro.ServU.Admin classes also implement a value-style comparison by overriding the <see cref="M:System.Object.Equals(System.Object)"/>, <see cref="M:System.Object.GetHashCode"/>, 
		/// and <see cref="M:System.Object.ToString"/> methods.
		/// </remarks>
		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}

		/// <summary>
		/// Gets or sets the path for the directory that the permissions are being applied to.
		/// </summary>
		public string Path
		{
			get { return path; }
			set { path = value; }
		}

		/// <summary>
		/// Gets or sets the security clearance required.
		/// </summary>
		public DirectoryPermissions Permissions
		{
			get { return permissions; }
			set { permissions = value; }
		}

		/// <summary>
		/// Gets or sets the user group this directory access rule applies to.
		/// </summary>
		public string Group
		{
			get { return group; }
			set { group = value; }
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <returns>A tab-delimited <c>string</c> containing the directory access rule properties.</returns>
		public override string ToString()
		{
			return FormatRule('\t', true);
		}

		internal string ToSerializedString()
		{
			return FormatRule('|', false);
		}

		internal string FormatRule(char delimeter, bool alphanumericPermissions)
		{
			StringBuilder folderString = new StringBuilder();
			folderString.Append(Path);
			folderString.Append(delimeter);
			if (alphanumericPermissions)
				folderString.Append(Permissions.ToString());
			else
				folderString.Append(Permissions.ToCompactString());
			if (this.Group != null)
			{
				folderString.Append(delimeter);
				folderString.Append(this.Group);
			}

			return folderString.ToString();
		}
	}
}
