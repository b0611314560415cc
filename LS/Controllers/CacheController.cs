using System;
using System.Web;
using System.Web.Caching;
using LS.Enums;

namespace LS.Controllers
{
    /// <summary>The application cache: an item is loaded on first use and kept for a minute.</summary>
    public static class CacheController
    {
        public static object GetFromCache(CacheItem item)
        {
            var key = "LS.CacheItem." + (int)item;
            var value = HttpRuntime.Cache[key];
            if (value != null) return value;
            value = License.Load();
            HttpRuntime.Cache.Insert(key, value, null, DateTime.UtcNow.AddMinutes(1), Cache.NoSlidingExpiration);
            return value;
        }
    }
}
