namespace Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects
{
    public interface IMainNewJobCacheObject
    {
        void UpdateJobDescriptionsAsCompleted(int id, int newId);
    }
}
