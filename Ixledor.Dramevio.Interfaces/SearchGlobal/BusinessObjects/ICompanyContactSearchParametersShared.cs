using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ICompanyContactSearchParametersShared
    {
        bool CheckPreviousNames { get; set; }
        SearchValueType? LiveJobs { get; set; }
        SearchValueType? LiveOffers { get; set; }
        SearchValueType? LiveSubmitted { get; set; }
        SearchValueType? LiveMarketed { get; set; }
        SearchValueType? LivePrePlacement { get; set; }
        SearchValueType? LivePlacement { get; set; }
        SearchValueType? LiveInterview { get; set; }
        ISearchDateRange PrePlacementDateRange { get; set; }
        ISearchDateRange PlacementDateRange { get; set; }
        ICompanyRegistrationTypeSearchParameter Registration { get; set; }
    }
}
