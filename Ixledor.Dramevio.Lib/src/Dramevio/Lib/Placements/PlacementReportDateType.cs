/*
 * Chooses start date (0) or created date (1); the zero default is StartDate.
 */
namespace Ixledor.Dramevio.Lib.Placements
{
    public enum PlacementReportDateType
    {
        StartDate = 0,
        CreatedDate = 1,
    }
}
