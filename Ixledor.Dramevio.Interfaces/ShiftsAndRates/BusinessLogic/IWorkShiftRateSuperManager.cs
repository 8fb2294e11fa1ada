namespace Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessLogic
{
    public interface IWorkShiftRateSuperManager
    {
    }
}
