/*
 * Holds nine on/off directory access flags and converts them to and from two text forms. The fixed
 * form has nine positions, one per flag in a set order, and each position holds either that flag's
 * marker or a cleared marker. The string constructor reads this form through LoadFromString, and
 * ToString writes it. The compact form lists only the markers of flags that are set. Parse reads
 * it by searching for each marker anywhere in the text, and ToCompactString writes it. Several
 * flags use different encoded literals in the two forms, so the forms are not interchangeable.
 */
using System;
using System.Text;

namespace Zenlatro.ServU.Admin
{
	public class DirectoryPermissions
	{
		/// <summary>
		/// Each flag defaults to false. An instance made by the parameterless constructor, or the
		/// fresh instance Parse starts from, therefore begins with every permission cleared.
		/// </summary>
		private bool readFiles;

		private bool writeFiles;

		private bool appendToFiles;

		private bool deleteFiles;

		private bool executeFiles;

		private bool listDirectories;

		private bool createDirectories;

		private bool removeDirectories;

		private bool subDirectoriesInheritPermissions;

		public DirectoryPermissions()
		{
		}

		/// <summary>
		/// Throws ArgumentException unless the text is a valid nine-position fixed form. A null
		/// argument fails at the length check with NullReferenceException.
		/// </summary>
		public DirectoryPermissions(string permissionsString)
		{
			LoadFromString(permissionsString);
		}

		/// <summary>
		/// Checks the length first, then walks positions 0 to 8 and sets the flag each position
		/// stands for. A flag becomes true when the character equals the first character of that
		/// position's decoded marker, false on '-', and any other character throws
		/// ArgumentException. The loop stops at the first bad position, so earlier flags may
		/// already be set when it throws. When called from the constructor, the partly filled
		/// object is simply never returned.
		/// </summary>
		private void LoadFromString(string value)
		{
			// For example, an eight- or ten-character string throws here before any flag is
			// touched.
			if (value.Length != 9)
			{
				throw new ArgumentException(StringUtil.DecodeBase64("QQAgAHAAZQByAG0AaQBzAHMAaQBvAG4AcwAgAHMAdAByAGkAbgBnACAAbQB1AHMAdAAgAGIAZQAgAGUAeABhAGMAdABsAHkAIAA5ACAAYwBoAGEAcgBhAGMAdABlAHIAcwAgAGwAbwBuAGcALgA="));
			}
			// The length is exactly 9 at this point, so each case from 0 to 8 runs once.
			for (int i = 0; i < value.Length; i++)
			{
				char c = value[i];
				switch (i)
				{
				// The position order (read, write, append, delete, execute, list, create, remove,
				// inherit) and each position's encoded literal match the append order and literals
				// in ToString. Keep the two in step when changing either.
				case 0:
					if (c == StringUtil.DecodeBase64("UgA=")[0])
					{
						ReadFiles = true;
					}
					else if (c == '-')
					{
						ReadFiles = false;
					}
					else
					{
						throw new ArgumentException(StringUtil.DecodeBase64(""));
					}
					break;
				case 1:
					if (c == StringUtil.DecodeBase64("VwA=")[0])
					{
						WriteFiles = true;
					}
					else if (c == '-')
					{
						WriteFiles = false;
					}
					else
					{
						throw new ArgumentException(StringUtil.DecodeBase64("VABoAGUAIABzAGUAYwBvAG4AZAAgAGMAaABhAHIAYQBjAHQAZQByACAAaQBuACAAYQAgAHAAZQByAG0AaQBzAHMAaQBvAG4AcwAgAHMAdAByAGkAbgBnACAAbQB1AHMAdAAgAGIAZQAgAGUAaQB0AGgAZQByACAAJwBXACcAIABvAHIAIAAnAC0AJwAuAA=="));
					}
					break;
				case 2:
					if (c == StringUtil.DecodeBase64("QQA=")[0])
					{
						AppendToFiles = true;
					}
					else if (c == '-')
					{
						AppendToFiles = false;
					}
					else
					{
						throw new ArgumentException(StringUtil.DecodeBase64("VABoAGUAIAB0AGgAaQByAGQAIABjAGgAYQByAGEAYwB0AGUAcgAgAGkAbgAgAGEAIABwAGUAcgBtAGkAcwBzAGkAbwBuAHMAIABzAHQAcgBpAG4AZwAgAG0AdQBzAHQAIABiAGUAIABlAGkAdABoAGUAcgAgACcAQQAnACAAbwByACAAJwAtACcALgA="));
					}
					break;
				case 3:
					if (c == StringUtil.DecodeBase64("RAA=")[0])
					{
						DeleteFiles = true;
					}
					else if (c == '-')
					{
						DeleteFiles = false;
					}
					else
					{
						throw new ArgumentException(StringUtil.DecodeBase64("VABoAGUAIABmAG8AdQByAHQAaAAgAGMAaABhAHIAYQBjAHQAZQByACAAaQBuACAAYQAgAHAAZQByAG0AaQBzAHMAaQBvAG4AcwAgAHMAdAByAGkAbgBnACAAbQB1AHMAdAAgAGIAZQAgAGUAaQB0AGgAZQByACAAJwBEACcAIABvAHIAIAAnAC0AJwAuAA=="));
					}
					break;
				case 4:
					if (c == StringUtil.DecodeBase64("RQA=")[0])
					{
						ExecuteFiles = true;
					}
					else if (c == '-')
					{
						ExecuteFiles = false;
					}
					else
					{
						throw new ArgumentException(StringUtil.DecodeBase64(""));
					}
					break;
				case 5:
					if (c == StringUtil.DecodeBase64("TAA=")[0])
					{
						ListDirectories = true;
					}
					else if (c == '-')
					{
						ListDirectories = false;
					}
					else
					{
						throw new ArgumentException(StringUtil.DecodeBase64(""));
					}
					break;
				case 6:
					if (c == StringUtil.DecodeBase64("QwA=")[0])
					{
						CreateDirectories = true;
					}
					else if (c == '-')
					{
						CreateDirectories = false;
					}
					else
					{
						throw new ArgumentException(StringUtil.DecodeBase64("VABoAGUAIABzAGUAdgBlAG4AdABoACAAYwBoAGEAcgBhAGMAdABlAHIAIABpAG4AIABhACAAcABlAHIAbQBpAHMAcwBpAG8AbgBzACAAcwB0AHIAaQBuAGcAIABtAHUAcwB0ACAAYgBlACAAZQBpAHQAaABlAHIAIAAnAEMAJwAgAG8AcgAgACcALQAnAC4A"));
					}
					break;
				case 7:
					if (c == StringUtil.DecodeBase64("UgA=")[0])
					{
						RemoveDirectories = true;
					}
					else if (c == '-')
					{
						RemoveDirectories = false;
					}
					else
					{
						throw new ArgumentException(StringUtil.DecodeBase64(""));
					}
					break;
				case 8:
					if (c == StringUtil.DecodeBase64("SQA=")[0])
					{
						SubDirectoriesInheritPermissions = true;
					}
					else if (c == '-')
					{
						SubDirectoriesInheritPermissions = false;
					}
					else
					{
						throw new ArgumentException(StringUtil.DecodeBase64("VABoAGUAIABuAGkAbgB0AGgAIABjAGgAYQByAGEAYwB0AGUAcgAgAGkAbgAgAGEAIABwAGUAcgBtAGkAcwBzAGkAbwBuAHMAIABzAHQAcgBpAG4AZwAgAG0AdQBzAHQAIABiAGUAIABlAGkAdABoAGUAcgAgACcASQAnACAAbwByACAAJwAtACcALgA="));
					}
					break;
				}
			}
		}

		/// <summary>
		/// Compares all nine flags one at a time and returns false at the first mismatch. The exact
		/// type check means an instance of a derived type never equals a base instance, even when
		/// every flag matches.
		/// </summary>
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
			if (GetType() != obj.GetType())
			{
				return false;
			}
			// The cast cannot fail, because the check above guarantees obj has exactly this
			// runtime type.
			DirectoryPermissions directoryPermissions = (DirectoryPermissions)obj;
			if (ReadFiles != directoryPermissions.ReadFiles)
			{
				return false;
			}
			if (WriteFiles != directoryPermissions.WriteFiles)
			{
				return false;
			}
			if (AppendToFiles != directoryPermissions.AppendToFiles)
			{
				return false;
			}
			if (DeleteFiles != directoryPermissions.DeleteFiles)
			{
				return false;
			}
			if (ExecuteFiles != directoryPermissions.ExecuteFiles)
			{
				return false;
			}
			if (ListDirectories != directoryPermissions.ListDirectories)
			{
				return false;
			}
			if (CreateDirectories != directoryPermissions.CreateDirectories)
			{
				return false;
			}
			if (RemoveDirectories != directoryPermissions.RemoveDirectories)
			{
				return false;
			}
			if (SubDirectoriesInheritPermissions != directoryPermissions.SubDirectoriesInheritPermissions)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Hashes the fixed-form text, which ToString builds only from the nine flags. Any two
		/// instances that Equals treats as equal therefore produce the same hash.
		/// </summary>
		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}

		/// <summary>
		/// Reads the compact form by setting a flag whenever its marker occurs anywhere in the
		/// text, using the case-sensitive, ordinal string.Contains. Marker order, repeats and
		/// unrelated characters make no difference, and a missing marker leaves its flag false. A
		/// null argument throws at the first Contains call.
		/// </summary>
		public static DirectoryPermissions Parse(string accessPermissions)
		{
			DirectoryPermissions directoryPermissions = new DirectoryPermissions();
			if (accessPermissions.Contains(StringUtil.DecodeBase64("UgA=")))
			{
				directoryPermissions.ReadFiles = true;
			}
			if (accessPermissions.Contains(StringUtil.DecodeBase64("VwA=")))
			{
				directoryPermissions.WriteFiles = true;
			}
			if (accessPermissions.Contains(StringUtil.DecodeBase64("QQA=")))
			{
				directoryPermissions.AppendToFiles = true;
			}
			// Delete, remove and inherit use different encoded literals here than in
			// LoadFromString and ToString. The remove literal here is the one the fixed form uses
			// for delete, so text in one form must never be passed to the other form's reader.
			if (accessPermissions.Contains(StringUtil.DecodeBase64("TQA=")))
			{
				directoryPermissions.DeleteFiles = true;
			}
			if (accessPermissions.Contains(StringUtil.DecodeBase64("RQA=")))
			{
				directoryPermissions.ExecuteFiles = true;
			}
			if (accessPermissions.Contains(StringUtil.DecodeBase64("TAA=")))
			{
				directoryPermissions.ListDirectories = true;
			}
			if (accessPermissions.Contains(StringUtil.DecodeBase64("QwA=")))
			{
				directoryPermissions.CreateDirectories = true;
			}
			if (accessPermissions.Contains(StringUtil.DecodeBase64("RAA=")))
			{
				directoryPermissions.RemoveDirectories = true;
			}
			if (accessPermissions.Contains(StringUtil.DecodeBase64("UAA=")))
			{
				directoryPermissions.SubDirectoriesInheritPermissions = true;
			}
			return directoryPermissions;
		}

		/// <summary>
		/// The properties are plain accessors with no validation. Each flag can be changed on its
		/// own after construction or parsing, and Equals, GetHashCode and both writers read them
		/// directly.
		/// </summary>
		public bool ReadFiles
		{
			get
			{
				return readFiles;
			}
			set
			{
				readFiles = value;
			}
		}

		public bool WriteFiles
		{
			get
			{
				return writeFiles;
			}
			set
			{
				writeFiles = value;
			}
		}

		public bool AppendToFiles
		{
			get
			{
				return appendToFiles;
			}
			set
			{
				appendToFiles = value;
			}
		}

		public bool DeleteFiles
		{
			get
			{
				return deleteFiles;
			}
			set
			{
				deleteFiles = value;
			}
		}

		public bool ExecuteFiles
		{
			get
			{
				return executeFiles;
			}
			set
			{
				executeFiles = value;
			}
		}

		public bool ListDirectories
		{
			get
			{
				return listDirectories;
			}
			set
			{
				listDirectories = value;
			}
		}

		public bool CreateDirectories
		{
			get
			{
				return createDirectories;
			}
			set
			{
				createDirectories = value;
			}
		}

		public bool RemoveDirectories
		{
			get
			{
				return removeDirectories;
			}
			set
			{
				removeDirectories = value;
			}
		}

		public bool SubDirectoriesInheritPermissions
		{
			get
			{
				return subDirectoriesInheritPermissions;
			}
			set
			{
				subDirectoriesInheritPermissions = value;
			}
		}

		/// <summary>
		/// Writes the fixed form by appending one decoded literal per flag, in the same order
		/// LoadFromString reads. Each set flag gets its position's marker, and every cleared flag
		/// gets one shared literal. The method performs exactly nine appends whatever the flags
		/// hold.
		/// </summary>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (ReadFiles)
			{
				stringBuilder.Append(StringUtil.DecodeBase64("UgA="));
			}
			else
			{
				stringBuilder.Append(StringUtil.DecodeBase64("LQA="));
			}
			if (WriteFiles)
			{
				stringBuilder.Append(StringUtil.DecodeBase64("VwA="));
			}
			else
			{
				stringBuilder.Append(StringUtil.DecodeBase64("LQA="));
			}
			if (AppendToFiles)
			{
				stringBuilder.Append(StringUtil.DecodeBase64("QQA="));
			}
			else
			{
				stringBuilder.Append(StringUtil.DecodeBase64("LQA="));
			}
			if (DeleteFiles)
			{
				stringBuilder.Append(StringUtil.DecodeBase64("RAA="));
			}
			else
			{
				stringBuilder.Append(StringUtil.DecodeBase64("LQA="));
			}
			if (ExecuteFiles)
			{
				stringBuilder.Append(StringUtil.DecodeBase64("RQA="));
			}
			else
			{
				stringBuilder.Append(StringUtil.DecodeBase64("LQA="));
			}
			if (ListDirectories)
			{
				stringBuilder.Append(StringUtil.DecodeBase64("TAA="));
			}
			else
			{
				stringBuilder.Append(StringUtil.DecodeBase64("LQA="));
			}
			if (CreateDirectories)
			{
				stringBuilder.Append(StringUtil.DecodeBase64("QwA="));
			}
			else
			{
				stringBuilder.Append(StringUtil.DecodeBase64("LQA="));
			}
			if (RemoveDirectories)
			{
				stringBuilder.Append(StringUtil.DecodeBase64("UgA="));
			}
			else
			{
				stringBuilder.Append(StringUtil.DecodeBase64("LQA="));
			}
			if (SubDirectoriesInheritPermissions)
			{
				stringBuilder.Append(StringUtil.DecodeBase64("SQA="));
			}
			else
			{
				stringBuilder.Append(StringUtil.DecodeBase64("LQA="));
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Writes the compact form that Parse reads, with the same literals Parse searches for, in
		/// the same flag order. Only set flags are appended, so an instance with every flag cleared
		/// yields an empty string.
		/// </summary>
		internal string ToCompactString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (ReadFiles)
			{
				stringBuilder.Append(StringUtil.DecodeBase64("UgA="));
			}
			if (WriteFiles)
			{
				stringBuilder.Append(StringUtil.DecodeBase64("VwA="));
			}
			if (AppendToFiles)
			{
				stringBuilder.Append(StringUtil.DecodeBase64("QQA="));
			}
			if (DeleteFiles)
			{
				stringBuilder.Append(StringUtil.DecodeBase64("TQA="));
			}
			if (ExecuteFiles)
			{
				stringBuilder.Append(StringUtil.DecodeBase64("RQA="));
			}
			if (ListDirectories)
			{
				stringBuilder.Append(StringUtil.DecodeBase64("TAA="));
			}
			if (CreateDirectories)
			{
				stringBuilder.Append(StringUtil.DecodeBase64("QwA="));
			}
			if (RemoveDirectories)
			{
				stringBuilder.Append(StringUtil.DecodeBase64("RAA="));
			}
			if (SubDirectoriesInheritPermissions)
			{
				stringBuilder.Append(StringUtil.DecodeBase64("UAA="));
			}
			return stringBuilder.ToString();
		}
	}
}
