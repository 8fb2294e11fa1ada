namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IBaseRecordSaveCacheObject
    {
            void AddError(string errorMessage);
}
}
