namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPlacementPersonDataSelectDto
    {
            string TradeDetailsData { get; set; }
}
}
