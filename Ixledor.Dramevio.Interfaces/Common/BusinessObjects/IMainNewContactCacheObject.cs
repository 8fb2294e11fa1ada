using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IMainNewContactCacheObject : IBaseMainNewRecordCacheObject
    {
    }
}
