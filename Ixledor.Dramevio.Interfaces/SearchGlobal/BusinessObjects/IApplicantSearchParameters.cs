using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IApplicantSearchParameters
    {
        ITextSearchOptionString Name { get; set; }
        bool CheckPreviousNames { get; set; }
        IAgeSearchParameters Age { get; set; }
        ISearchListOption NationalityList { get; set; }
        ISearchListOption MediaList { get; set; }
        SearchValueType? LiveOffers { get; set; }
        SearchValueType? LiveSubmitted { get; set; }
        SearchValueType? LiveMarketed { get; set; }
        SearchValueType? LivePlacement { get; set; }
        SearchValueType? LiveInterview { get; set; }
        SearchValueType? AgencyApplicant { get; set; }
        SearchValueType? RetainedApplicant { get; set; }
        SearchValueType? ExcludedApplicant { get; set; }
        SearchValueType? JobResponse { get; set; }
        ITextSearchOptionString Alert { get; set; }
        ISearchAvailabilityParameters Availability { get; set; }
        ISearchListOption ApplicantTypeList { get; set; }
        IWorkTypeSearchParameters WorkTypes { get; set; }
        IPlacementTypesSearchParameters PlacementTypes { get; set; }
        IYearsExperienceSearchParameters YearsExperience { get; set; }
    }
}
