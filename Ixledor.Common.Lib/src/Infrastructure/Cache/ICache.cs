/*
 * Describes a string-keyed cache with typed reads, and a TryGet that reports a miss without
 * throwing. Set takes either an optional absolute expiry time or a sliding span.
 */
using System;

namespace Ixledor.Common.Lib.Infrastructure.Cache
{
    public interface ICache
    {
        int Count { get; }

        void Clear();

        bool Contains(string key);

        T Get<T>(string key);

        bool TryGet<T>(string key, out T value);

        void Set<T>(string key, T value, DateTime? absoluteExpiration = null);

        void Set<T>(string key, T value, TimeSpan slidingExpiration);

        void Remove(string key);
    }
}
