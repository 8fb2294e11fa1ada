namespace Ixledor.Dramevio.Interfaces.Placements.BusinessObjects
{
    public interface IPlacementPersonData
    {
    }
}
