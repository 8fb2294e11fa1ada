namespace Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects
{
    public interface IPlacementControllerData
    {
    }
}
