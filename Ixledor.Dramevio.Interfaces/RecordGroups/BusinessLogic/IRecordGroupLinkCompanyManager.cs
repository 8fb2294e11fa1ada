namespace Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic
{
    public interface IRecordGroupLinkCompanyManager
    {
    }
}
