using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IJobSearchParameters : IBaseSearchParameters, IPlacementJobSearchParametersShared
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
        WorkCapacity WorkCapacity { get; set; }
        /// <summary>
        /// Recruitment is the default type. HasSearchCriteria counts any other job type as a
        /// criterion.
        /// </summary>
        JobType RecruitmentType { get; set; }
        /// <summary>
        /// Null means no compliance filter. Both true and false count as criteria in
        /// HasSearchCriteria.
        /// </summary>
        bool? IsComplianceConfiguredOption { get; set; }
        /// <summary>
        /// The three work-location flags default to false, and each one is serialised and counted
        /// as a criterion only when it is true.
        /// </summary>
        bool WillWorkOnSite { get; set; }
        bool WillWorkFromHome { get; set; }
        bool WillWorkHybrid { get; set; }
}
}
