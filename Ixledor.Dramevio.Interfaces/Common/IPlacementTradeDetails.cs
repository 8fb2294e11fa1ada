namespace Ixledor.Dramevio.Interfaces.Common
{
    public interface IPlacementTradeDetails
    {
    }
}
