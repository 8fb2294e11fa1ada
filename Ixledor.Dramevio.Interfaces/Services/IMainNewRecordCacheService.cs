using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Services
{
    public interface IMainNewRecordCacheService
    {
        IBaseMainNewRecordCacheObject CacheObject { get; }
        void SaveRecordCache(IBaseMainNewRecordCacheObject cacheObject);
        void RemoveCacheFile();
    }
}
