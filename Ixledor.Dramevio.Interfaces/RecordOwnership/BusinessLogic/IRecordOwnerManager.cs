namespace Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessLogic
{
    public interface IRecordOwnerManager
    {
    }
}
