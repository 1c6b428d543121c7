/*
 * Reads and writes objects in the shared ASP.NET application cache by string key; callers must
 * leave either the absolute or the sliding expiration at its no-expiration value, since
 * Cache.Insert rejects both.
 */
using System;
using System.Web;

namespace Sysanix.Common
{
	/// <summary>
	/// 缓存，放在 HttpRuntime.Cache 中
	/// </summary>
	public class DataCache
	{
		public static object GetCache(string CacheKey)
		{
			return HttpRuntime.Cache[CacheKey];
		}

		public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
		{
			HttpRuntime.Cache.Insert(CacheKey, objObject, null, absoluteExpiration, slidingExpiration);
		}
	}
}
