using System;
using System.Collections;
using System.Collections.Generic;
using AdminValueConversion;
using App.Commands;
using Errors;
using Net;
using Protocol;
using Responses;

namespace Zenlatro.ServU.Admin
{
	/// <summary>
	/// Represents a site wide or per domain cache entry list.
	/// </summary>
	/// <remarks>
	/// This class is used to inspect and administer non-permanent entries for a specific sites path and contents
	/// cache. You can access a collection of DirectoryCacheEntry instances by using the 
	/// <see cref="P:Zenlatro.ServU.Admin.DirectoryCacheList.Item(System.Int32)"/> indexer.
	/// </remarks>
	public class DirectoryCacheList : ReadableSettings, IEnumerable<DirectoryCacheEntry>
	{
		internal const string CacheHitRatioKey = "CacheHitRatio";
		internal const string CacheEntryKey = "CacheEntry";

		MultiValueMap cacheInfo;

		int cacheHitRatio;

		List<DirectoryCacheEntry> entries;

		/// <summary>
		/// Intializes a new instance of the <see cref="T:Zenlatro.ServU.Admin.DirectoryCacheList"/> class.
		/// </summary>
		/// <param name="connection">The <c>SessionConnection</c> getting used to retrieve data for this object.</param>
		internal DirectoryCacheList(SessionConnection connection)
			: base(connection, true)
		{
			entries = new List<DirectoryCacheEntry>();
			Load();
		}

		protected internal override void LoadData()
		{
			ValidationReport command = CreateGetCacheCommand();

			ResponseChain response;
			try
			{
				response = GetConnection().SendCommand(command);
			}
			catch (ServerResponseException ex)
			{
				throw new ServUErrorException(System.Environment.NewLine + StringUtil.DecodeBase64("VwBoAGUAbgAgAGEAdAB0AGUAbQBwAHQAaQBuAGcAIAB0AG8AIABsAG8AYQBkACAAdABoAGUAIABkAGkAcgBlAGMAdABvAHIAeQAgAGMAYQBjAGgAZQAgAGwAaQBzAHQALAAgAFMAZQByAHYALQBVACAAcgBlAHMAcABvAG4AZABlAGQAIAB3AGkAdABoACAAYQBuACAAZQByAHIAbwByADoA"), ex);
			}

			cacheInfo = response.BuildStatusMap();

			cacheHitRatio = ValueConverter.ParseInt(cacheInfo.GetEntry(CacheHitRatioKey).GetValue());
			List<string> cacheEntries = cacheInfo.GetValues(StringUtil.DecodeBase64("QwBhAGMAaABlAEUAbgB0AHIAeQA="));

			entries.Clear();
			foreach (string cacheEntry in cacheEntries)
			{
				entries.Add(new DirectoryCacheEntry(cacheEntry));
			}
		}

		/// <summary>
		/// Flushes the directory cache entry list.
		/// </summary>
		public void Flush()
		{
			ValidationReport command = CreateFlushCacheCommand();
			try
			{
				GetConnection().SendCommand(command);
			}
			catch (ServerResponseException ex)
			{
				throw new ServUErrorException(System.Environment.NewLine + StringUtil.DecodeBase64("VwBoAGUAbgAgAGEAdAB0AGUAbQBwAHQAaQBuAGcAIAB0AG8AIABmAGwAdQBzAGgAIAB0AGgAZQAgAGQAaQByAGUAYwBvAHIAeQAgAGMAYQBjAGgAZQAgAGwAaQBzAHQALAAgAFMAZQByAHYALQBVACAAcgBlAHMAcABvAG4AZABlAGQAIAB3AGkAdABoACAAYQBuACAAZQByAHIAbwByADoA"), ex);
			}

			Load();
		}

		/// <summary>
		/// Generates a <see cref="ValidationReport"/> object using the correct SITE command to use when fetching the 
		/// directory cache list.
		/// </summary>
		/// <returns>A <c>ValidationReport</c> instance for fetching the directory cache list.</returns>
		internal static ValidationReport CreateGetCacheCommand()
		{
			return new ValidationReport(StringUtil.DecodeBase64("RwBFAFQARABJAFIAQwBBAEMASABFAEkATgBGAE8A"), 200);
		}

		/// <summary>
		/// Generates a <see cref="ValidationReport"/> object using the correct SITE command to use when flushing the 
		/// directory cache list.
		/// </summary>
		/// <returns>A <c>ValidationReport</c> instance for flushing the directory cache list.</returns>
		internal static ValidationReport CreateFlushCacheCommand()
		{
			return new ValidationReport(StringUtil.DecodeBase64("RABJAFIAQwBBAEMASABFAEYATABVAFMASAA="), 200);
		}

		/// <summary>
		/// Gets the cache hit rate.
		/// </summary>
		/// <value>A <c>float</c> value indicating the percent of cache hits to total requests.</value>
		public float CacheHitRate
		{
			get { return cacheHitRatio / 100F; }
		}

		/// <summary>
		/// Gets a specific directory path and contents cache entry by using an integer.
		/// </summary>
		/// <value>A <see cref="T:Zenlatro.ServU.Admin.DirectoryCacheEntry"/> instance representing a cache directory path and contents cache entry on a specific Serv-U FTP site.</value>
		public DirectoryCacheEntry this[int index]
		{
			get { return entries[index]; }
		}

		/// <summary>
		/// Gets a count of the total number of entries in the directory path and contents cache entry list.
		/// </summary>
		public int Count
		{
			get { return entries.Count; }
		}

		/// <summary>
		/// Returns an <see cref="T:System.Collections.IEnumerator"/> that can be used to inspect the <see cref="T:Zenlatro.ServU.Admin.DirectoryCacheList"/> collection.
		/// </summary>
		/// <returns>An <c>IEnumerator</c> to inspect the list of directory path and contents cache entries.</returns>
		public
			IEnumerator
		GetEnumerator()
		{
			return entries.GetEnumerator();
		}

		/// <summary>
		/// Returns an <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to inspect 
		/// the <see cref="T:Zenlatro.ServU.Admin.DirectoryCacheList"/> collection.
		/// </summary>
		/// <returns>An <c>IEnumerator</c> object to inspect the list of directory path and contents cache entries.</returns>
		IEnumerator<DirectoryCacheEntry>
			IEnumerable<DirectoryCacheEntry>.GetEnumerator()
		{
			return entries.GetEnumerator();
		}
	}
}
