namespace Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessObjects
{
    public interface IPlacementPersonData
    {
    }
}
