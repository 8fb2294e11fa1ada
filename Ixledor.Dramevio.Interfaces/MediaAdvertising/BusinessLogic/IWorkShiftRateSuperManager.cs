namespace Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessLogic
{
    public interface IWorkShiftRateSuperManager
    {
    }
}
