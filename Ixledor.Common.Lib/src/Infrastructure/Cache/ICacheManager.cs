/*
 * Describes a keyed cache front. Most getters take a key, a getMethod delegate that produces the
 * value, and a nullable duration in minutes, in both synchronous and Task forms. List getters
 * return an ICollection while their getMethod yields an IEnumerable. Only the GetItem overloads
 * restrict T to reference types.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace Ixledor.Common.Lib.Infrastructure.Cache
{
    public interface ICacheManager
    {
        T GetItem<T>(string cacheKey)
            where T : class;

        T GetItem<T>(string cacheKey, Func<T> getMethod, float? durationInMinutes)
            where T : class;
        
        Task<T> GetItem<T>(string cacheKey, Func<Task<T>> getMethod, float? durationInMinutes) where T : class;

        ICollection<T> GetList<T>(string cacheKey, Func<IEnumerable<T>> getMethod, float? durationInMinutes);
        
        Task<ICollection<T>> GetList<T>(string cacheKey, Func<Task<IEnumerable<T>>> getMethod, float? durationInMinutes);

        IDictionary<TKey, TValue> GetDictionary<TKey, TValue>(string cacheKey, Func<IDictionary<TKey, TValue>> getMethod, float? durationInMinutes);

        void ClearCache(string key);

        bool Contains(string key);
    }
}
