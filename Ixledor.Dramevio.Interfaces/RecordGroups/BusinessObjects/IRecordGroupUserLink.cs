namespace Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects
{
    public interface IRecordGroupUserLink
    {
    }
}
