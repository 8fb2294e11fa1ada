namespace Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects
{
    public interface IMainNewPlacementCacheObject : IBaseMainNewRecordCacheObject
    {
    }
}
