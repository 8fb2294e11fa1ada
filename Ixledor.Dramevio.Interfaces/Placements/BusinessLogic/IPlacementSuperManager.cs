namespace Ixledor.Dramevio.Interfaces.Placements.BusinessLogic
{
    public interface IPlacementSuperManager
    {
    }
}
