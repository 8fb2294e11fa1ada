namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IProfitReportPlacementSelectDto
    {
    }
}
