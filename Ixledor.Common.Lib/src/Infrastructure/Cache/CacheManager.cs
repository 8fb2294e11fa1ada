/*
 * Read-through cache over an ICache. Each getter first looks up the key. On a miss it calls the
 * supplied loader, stores a non-null (and, for collections, non-empty) result with an optional
 * absolute expiry, and returns it. Null or empty cached values count as misses, so empty lists and
 * dictionaries are never cached and their loader runs on every call. The sync and async loader
 * overloads follow the same steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;

namespace Ixledor.Common.Lib.Infrastructure.Cache
{
    public class CacheManager : ICacheManager
    {
        private readonly ICache _cache;

        public CacheManager(ICache cache)
        {
            Check.Argument.IsNotNull(cache, "cache");

            _cache = cache;
        }

        /// <summary>
        /// Lookup only: returns whatever the cache yields and never loads anything on a miss.
        /// </summary>
        public T GetItem<T>(string cacheKey) where T : class
        {
            return GetItemFromCache<T>(cacheKey);
        }

        public T GetItem<T>(string cacheKey, Func<T> getMethod, float? durationInMinutes) where T : class
        {
            var cachedItem = GetItemFromCache<T>(cacheKey);

            if (cachedItem != null)
            {
                return cachedItem;
            }

            // A null loader result is returned without being stored, so the next call loads again.
            var method = getMethod();

            if (method == null)
            {
                return null;
            }

            SetCacheAbsoluteExpiry(method, cacheKey, durationInMinutes);

            return method;
        }

        public async Task<T> GetItem<T>(string cacheKey, Func<Task<T>> getMethod, float? durationInMinutes) where T : class
        {
            var cachedItem = GetItemFromCache<T>(cacheKey);

            if (cachedItem != null)
            {
                return cachedItem;
            }

            var method = await getMethod();

            if (method == null)
            {
                return null;
            }

            SetCacheAbsoluteExpiry(method, cacheKey, durationInMinutes);
            return method;
        }

        public ICollection<T> GetList<T>(string cacheKey, Func<IEnumerable<T>> getMethod, float? durationInMinutes)
        {
            var cachedItem = GetItemFromCache<ICollection<T>>(cacheKey);

            if (!cachedItem.IsNullOrEmpty())
            {
                return cachedItem;
            }

            var listFromDatabase = getMethod().ToList();

            if (listFromDatabase.IsNullOrEmpty())
            {
                return listFromDatabase;
            }

            // The cache receives a separate List from the one returned by this call.
            SetCacheAbsoluteExpiry((listFromDatabase.ToList()), cacheKey, durationInMinutes);

            return listFromDatabase;
        }

        public async Task<ICollection<T>> GetList<T>(string cacheKey, Func<Task<IEnumerable<T>>> getMethod, float? durationInMinutes)
        {
            var cachedItem = GetItemFromCache<ICollection<T>>(cacheKey);

            if (!cachedItem.IsNullOrEmpty())
            {
                return cachedItem;
            }

            // A null loader result gives a null list, which IsNullOrEmpty treats as empty, so null
            // is returned uncached.
            var listFromDatabase = (await getMethod())?.ToList();

            if (listFromDatabase.IsNullOrEmpty())
            {
                return listFromDatabase;
            }

            SetCacheAbsoluteExpiry((listFromDatabase.ToList()), cacheKey, durationInMinutes);

            return listFromDatabase;
        }

        public IDictionary<TKey, TValue> GetDictionary<TKey, TValue>(string cacheKey, Func<IDictionary<TKey, TValue>> getMethod, float? durationInMinutes)
        {
            var cachedItem = GetItemFromCache<IDictionary<TKey, TValue>>(cacheKey);

            if (!cachedItem.IsNullOrEmpty())
            {
                return cachedItem;
            }

            var getMethodResult = getMethod();

            if (getMethodResult.IsNullOrEmpty())
            {
                return getMethodResult;
            }

            SetCacheAbsoluteExpiry(getMethodResult, cacheKey, durationInMinutes);

            return getMethodResult;
        }

        public void ClearCache(string key)
        {
            _cache.Remove(key);
        }

        public bool Contains(string key)
        {
            return _cache.Contains(key);
        }

        /// <summary>
        /// Remove before Set replaces any existing entry under the key. A null expiry passes null
        /// to Set; otherwise the minutes are added to SystemTime.Now(), so 1.5 becomes now plus 90
        /// seconds.
        /// </summary>
        protected void SetCacheAbsoluteExpiry<T>(T item, string key, float? expiry)
        {
            _cache.Remove(key);
            _cache.Set(key, item,expiry == null ? null : SystemTime.Now().AddMinutes(expiry.Value));
        }

        /// <summary>
        /// The bool from TryGet is ignored; the out value is returned as it stands after the call.
        /// </summary>
        protected T GetItemFromCache<T>(string key)
        {
            T itemReturned;

            _cache.TryGet(key, out itemReturned);

            return itemReturned;
        }
    }
}
