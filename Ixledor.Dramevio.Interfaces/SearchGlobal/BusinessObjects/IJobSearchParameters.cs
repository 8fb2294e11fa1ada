using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IJobSearchParameters
    {
        SearchValueType? LiveOffers { get; set; }
        SearchValueType? LiveSubmitted { get; set; }
        SearchValueType? LivePrePlacement { get; set; }
        SearchValueType? LivePlacement { get; set; }
        SearchValueType? LiveInterview { get; set; }
        ISearchListOption CurrencyList { get; set; }
        ISearchListOption ObtainedByUserList { get; set; }
        int? YearsExpFrom { get; set; }
        int? YearsExpTo { get; set; }
        SearchValueType? OnWeb { get; set; }
        SearchValueType? ApplicantResponse { get; set; }
        ISearchDateRange SubmittedDate { get; set; }
        ISearchDateRange InterviewDate { get; set; }
        ISearchDateRange OfferDate { get; set; }
        ISearchDateRange PrePlacementDate { get; set; }
        ISearchDateRange PlacementDate { get; set; }
        SearchValueType? IncludeEnded { get; set; }
        ISearchFillChanceParameters FillChance { get; set; }
        IJobOptionSearchParameter JobOptions { get; set; }
    }
}
