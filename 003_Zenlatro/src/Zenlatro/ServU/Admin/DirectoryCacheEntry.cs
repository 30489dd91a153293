using System;
using System.Text;
using AdminValueConversion;

namespace Zenlatro.ServU.Admin
{
	/// <summary>
	/// Represents a cache entry.
	/// </summary>
	/// <remarks>
	/// This class is used to inspect and administer non-permanent entries for a specific sites path and contents
	/// cache. You can access a collection of DirectoryCacheEntry instances by using the 
	/// <see cref="P:Zenlatro.ServU.Admin.DirectoryCacheList.Item(System.Int32)"/> indexer.
	/// </remarks>
	public class DirectoryCacheEntry
	{
		long numberOfHits;
		long idleTimeInSeconds;
		long size;
		string path;
		string userName;
		string domainIPPortString;

		internal DirectoryCacheEntry()
		{
		}

		/// <summary>
		/// Intializes a new instance of the <see cref="T:Zenlatro.ServU.Admin.DirectoryCacheEntry"/> class.
		/// </summary>
		/// <param name="value"></param>
		internal DirectoryCacheEntry(string value)
			: this(value.Split(new char[] { '|' }))
		{
		}

		internal DirectoryCacheEntry(string[] values)
		{
			Initialize(values);
		}

		/// <summary>
		/// Intializes a new instance of the <see cref="T:Zenlatro.ServU.Admin.DirectoryCacheEntry"/> class.
		/// </summary>
		/// <param name="numberOfHits"></param>
		/// <param name="idleTimeInSeconds"></param>
		/// <param name="size"></param>
		/// <param name="path"></param>
		/// <param name="userName"></param>
		/// <param name="domainIPPortString"></param>
		public DirectoryCacheEntry(long numberOfHits, long idleTimeInSeconds, long size, string path, string userName, string domainIPPortString)
		{
			Initialize(numberOfHits, idleTimeInSeconds, size, path, userName, domainIPPortString);
		}

		/// <summary>
		/// Gets the number of hits for the cache entry.
		/// </summary>
		public long NumberOfHits
		{
			get { return numberOfHits; }
		}

		/// <summary>
		/// Gets the time the cache entry has been idle in seconds.
		/// </summary>
		public long IdleTimeInSeconds
		{
			get { return idleTimeInSeconds; }
		}

		/// <summary>
		/// Gets the size of the cache entry.
		/// </summary>
		public long Size
		{
			get { return size; }
		}

		/// <summary>
		/// Gets the path name of the cache entry.
		/// </summary>
		public string Path
		{
			get { return path; }
		}

		/// <summary>
		/// Gets the login name associated with the cache entry.
		/// </summary>
		public string UserName
		{
			get { return userName; }
		}

		/// <summary>
		/// Gets the origin of the session's connection such as IP address, domain name and port number.
		/// </summary>
		public string DomainIPPortString
		{
			get { return domainIPPortString; }
		}

		private void Initialize(long numberOfHits, long idleTimeInSeconds, long size, string path, string userName, string domainIPPortString)
		{
			this.numberOfHits = numberOfHits;
			this.idleTimeInSeconds = idleTimeInSeconds;
			this.size = size;
			this.path = path;
			this.userName = userName;
			this.domainIPPortString = domainIPPortString;
		}

		private void Initialize(string numberOfHits, string idleTimeInSeconds, string size, string path, string userName, string domainIPPortString)
		{
			Initialize(ValueConverter.ParseLong(numberOfHits), ValueConverter.ParseLong(idleTimeInSeconds), ValueConverter.ParseLong(size), path, userName, domainIPPortString);
		}

		private void Initialize(
			string[] valuePair)
		{
			if (valuePair.Length >= 6)
			{
				Initialize(valuePair[0], valuePair[1], valuePair[2], valuePair[3], valuePair[4], valuePair[5]);
			}
			else
			{
				throw new System.ArgumentException(StringUtil.DecodeBase64("QQAgAGQAaQByAGUAYwB0AG8AcgB5ACAAYwBhAGMAaABlACAAZQBuAHQAcgB5ACwAIAB3AGgAZQBuACAAcwBlAHQAIABmAHIAbwBtACAAYQBuACAAYQByAHIAYQB5ACAAbwBmACAAcwB0AHIAaQBuAGcAcwAsACAAbQB1AHMAdAAgAGIAZQAgAHMAZQB0ACAAZgByAG8AbQAgAGEAbgAgAGEAcgByAGEAeQAgAG8AZgAgAGEAdAAgAGwAZQBhAHMAdAAgADYAIABzAHQAcgBpAG4AZwBzAC4A"));
			}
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

			DirectoryCacheEntry pce = (DirectoryCacheEntry)obj;

			// comparing the number of hits
			if (NumberOfHits != pce.NumberOfHits)
			{
				return false;
			}

			// comparing the idle times
			if (IdleTimeInSeconds != pce.IdleTimeInSeconds)
			{
				return false;
			}

			// comparing the sizes
			if (Size != pce.Size)
			{
				return false;
			}

			// comparing the paths
			if (!Path.Equals(pce.Path))
			{
				return false;
			}

			// comparing th usernames
			if (!UserName.Equals(pce.UserName))
			{
				return false;
			}

			// comparing the domain IP ports
			if (!DomainIPPortString.Equals(pce.DomainIPPortString))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>A hash code for the cache entry.</returns>
		/// <remarks>
		/// All Zenlatro.ServU.Admin classes also implement a value-style comparison by overriding the <see cref="M:System.Object.Equals(System.Object)"/>, <see cref="M:System.Object.GetHashCode"/>, 
		/// and <see cref="M:System.Object.ToString"/> methods.
		/// </remarks>
		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <returns>A tab-delimited <c>string</c> containing information about the path.</returns>
		public override string ToString()
		{
			return FormatEntry('\t');
		}

		internal string ToStorageString()
		{
			return FormatEntry('|');
		}

		internal string FormatEntry(char delimeter)
		{
			StringBuilder valuePair = new StringBuilder();

			valuePair.Append(NumberOfHits);
			valuePair.Append(delimeter);
			valuePair.Append(IdleTimeInSeconds);
			valuePair.Append(delimeter);
			valuePair.Append(Size);
			valuePair.Append(delimeter);
			valuePair.Append(Path);
			valuePair.Append(delimeter);
			valuePair.Append(UserName);
			valuePair.Append(delimeter);
			valuePair.Append(DomainIPPortString);

			return valuePair.ToString();
		}
	}
}
