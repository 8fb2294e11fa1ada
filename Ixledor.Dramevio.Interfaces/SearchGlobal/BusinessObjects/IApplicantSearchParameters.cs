using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IApplicantSearchParameters : IBaseSearchParameters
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
        SearchEmploymentOption? SearchEmploymentOption { get; }
        string SearchNationalityListIds { get; }
        SearchValueType SearchNationalityValueType { get; }
        int? ComplianceSearchTableId { get; }
        /// <summary>
        /// The record id is sent only when the table is a job or placement, so a stale
        /// ComplianceRecordId left over after switching the table to licences is dropped.
        /// </summary>
        int? ComplianceSearchRecordId { get; }
        int? GlobalComplianceSearchRecordId { get; }
        int? ComplianceDateRangeDaysFromStart { get; set; }
        int? ComplianceSearchWorkType { get; }
        /// <summary>
        /// Both defaults apply to new instances. Unverified compliance is included and level 4 is
        /// required unless the caller changes them.
        /// </summary>
        bool IncludeUnverifiedCompliance { get; set; }
        DateTime? ComplianceSearchStartDate { get; }
        DateTime? ComplianceSearchEndDate { get; }
        /// <summary>
        /// Nothing here limits the range of this value, so it is up to the search to decide how it
        /// is used.
        /// </summary>
        int? RequiredCompliantLevel { get; set; }
        IApplicantSearchAdditionalParameters Additional { get; set; }
}
}
