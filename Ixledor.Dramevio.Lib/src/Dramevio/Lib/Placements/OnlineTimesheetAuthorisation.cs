/*
 * Numbers approval modes (ordered, single or all), with Undefined as the zero default.
 */
namespace Ixledor.Dramevio.Lib.Placements
{
    public enum OnlineTimesheetAuthorisation
    {
        Undefined = 0,
        OrderedApproval = 1,
        SingleApproval = 2,
        AllApproval = 3,
    }
}
