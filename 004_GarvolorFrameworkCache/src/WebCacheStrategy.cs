/*
 * Keeps cache entries in the in-process ASP.NET cache from HttpRuntime.Cache, which every instance
 * shares through a static field. Entries are stored as the given object itself, so the generic
 * overloads ignore T on write and only cast on read. A null or empty key makes writes and removals
 * do nothing, and makes reads return null or default.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;

namespace Garvolor.Framework.Cache
{
    /// <summary>
    /// HTTP缓存实现
    /// </summary>
    public class WebCacheStrategy : ICacheStrategy
    {
        protected static volatile System.Web.Caching.Cache webCache = HttpRuntime.Cache;
        private int _timeOut = 3600;

        /// <summary>
        /// Any value of zero or less is replaced by 3600 seconds, so setting -5 gives 3600.
        /// </summary>
        public virtual int TimeOut
        {
            get
            {
                if (_timeOut <= 0)
                    return 3600;
                else
                    return _timeOut;
            }
            set { _timeOut = value > 0 ? value : 3600; }
        }

        private WebCacheStrategy()
        {
        }

        #region ICacheStrategy 成员

        public void AddObject(string objId, object o)
        {
            if (String.IsNullOrEmpty(objId))
                return;
             
            // A TimeOut of exactly 7200 stores the entry with no expiry. Any other value expires
            // it TimeOut seconds from now, so 3600 gives one hour.
            if (TimeOut == 7200)
                webCache.Insert(objId, o, null, DateTime.MaxValue, TimeSpan.Zero, CacheItemPriority.High, null);
            else
                webCache.Insert(objId, o, null, DateTime.Now.AddSeconds(TimeOut), System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.High, null);
        }

        public void AddObject<T>(string objId, object o)
        {
            AddObject(objId, o);
        }

        public void AddObject(string objId, object o, int expire)
        {
            if (String.IsNullOrEmpty(objId))
                return;

            // An expire of 0 means the entry never expires; this overload does not use the TimeOut
            // property.
            if (expire == 0)
                webCache.Insert(objId, o, null, DateTime.MaxValue, TimeSpan.Zero, CacheItemPriority.High, null);
            else
                webCache.Insert(objId, o, null, DateTime.Now.AddSeconds((double)expire), System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.High, null);
        }

        public void AddObject<T>(string objId, object o, int expire)
        {
            AddObject(objId, o, expire);
        }

        public void RemoveObject(string objId)
        {
            if (String.IsNullOrEmpty(objId))
                return;

            webCache.Remove(objId);
        }

        public object GetObject(string objId)
        {
            if (String.IsNullOrEmpty(objId))
                return null;

            return webCache.Get(objId);
        }

        public T GetObject<T>(string objId)
        {
            if (String.IsNullOrEmpty(objId))
                return default(T);

            object obj = webCache.Get(objId);
            if (obj == null)
                return default(T);

            // Throws InvalidCastException when the stored object is not a T.
            return (T)obj;
        }
        #endregion
    }
}
