/*
 * Holds the criteria for a placement search as a data contract, built on BaseSearchParameters for
 * the Placements table. The constructor creates every nested option object with its default, so
 * later checks can read them directly. The ShouldSerialize methods let a serializer skip any
 * member that is still null, empty or at its default, so the output carries only the criteria
 * actually set. The explicit interface members expose the same state through interface types and
 * cast on assignment. The HasSearchCriteria override reports whether any placement-specific filter
 * differs from its default.
 */
#region Using Directives

using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using System.Runtime.Serialization;

#endregion

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    /// <summary>
    /// The DataMember names are the names written to the output and can differ from the property
    /// names, for example EmploymentTypeList is written as EmploymentType. Changing a Name stops
    /// payloads written under the old name from mapping back onto the property.
    /// </summary>
    [DataContract]
        public class PlacementSearchParameters : BaseSearchParameters, IPlacementSearchParameters
    {
        /// <summary>
        /// The type of recruitment. Placements are the default choice.
        /// </summary>
        [DataMember(Name = "RecruitmentType")] public JobType RecruitmentType { get; set; } =
            JobType.PlacementWithVacancy;

        /// <summary>
        /// Create the search parameters.
        /// </summary>
        public PlacementSearchParameters() : base(DramevioTableId.Placements)
        {
            // Every nested option is created here because HasSearchCriteria dereferences
            // WorkTypes, PlacedByUserList, PlacementOptions and the others without null checks. A
            // freshly built object can therefore be tested straight away, but assigning null to
            // any of them later makes that check throw.
            CompanyName = new TextSearchOptionString();
            ContactName = new TextSearchOptionString();
            AppName = new TextSearchOptionString();
            ClientReference = new TextSearchOptionString();
            PONumber = new TextSearchOptionString();
            WorkTypeList = new SearchListOption(false);
            PlacedByUserList = new SearchListOption(false);
            ReasonList = new SearchListOption(false);
            EmploymentTypeList = new SearchListOption(false);
            // WorkingDateRange and JobDate pass true as the second argument, where the start and
            // end ranges below pass false. The comment below gives the reason for that difference.
            WorkingDateRange = new SearchDateRange(SearchArchiveState.Both, true, true);
            // Start and end are plain dates, so the upper bound gets no extra day.
            StartDateRange = new SearchDateRange(SearchArchiveState.Both, false, true);
            EndDateRange = new SearchDateRange(SearchArchiveState.Both, false, true);
            JobDate = new SearchDateRange(SearchArchiveState.Both, true, true);
            SplitFees = new SplitFeeSearchParameter();
            WorkTypes = new WorkTypeSearchParameters();
            PlacementOptions = new PlacementOptionsSearchParameters();
            // Unrestricted is the value that ShouldSerializeWorkCapacity and HasSearchCriteria
            // treat as unset, so any other capacity counts as a criterion.
            WorkCapacity = WorkCapacity.Unrestricted;
        }

        #region interface properties

        /// <summary>
        /// Contact name.
        /// </summary>
        [DataMember(Name="ContactName")] public TextSearchOptionString ContactName { get; set; }

        /// <summary>
        /// App name.
        /// </summary>
        [DataMember(Name="AppName")] public TextSearchOptionString AppName { get; set; }

        /// <summary>
        /// Client reference.
        /// </summary>
        [DataMember(Name="ClientReference")] public TextSearchOptionString ClientReference { get; set; }

        /// <summary>
        /// PO number.
        /// </summary>
        [DataMember(Name="PONumber")] public TextSearchOptionString PONumber { get; set; }

        /// <summary>
        /// Work type list.
        /// </summary>
        [DataMember(Name="WorkTypeList")] public SearchListOption WorkTypeList { get; set; }

        /// <summary>
        /// Placed by user list.
        /// </summary>
        [DataMember(Name="PlacedByUserList")] public SearchListOption PlacedByUserList { get; set; }
        
        /// <summary>
        /// Placement reason
        /// </summary>
        [DataMember(Name="ReasonList")] public SearchListOption ReasonList { get; set; }

        /// <summary>
        /// Employment type list.
        /// </summary>
        [DataMember(Name="EmploymentType")] public SearchListOption EmploymentTypeList { get; set; }

        /// <summary>
        /// Date range. Include placements overlapped by this date?
        /// </summary>
        [DataMember(Name="WorkingDateRange")] public SearchDateRange WorkingDateRange { get; set; }

        /// <summary>
        /// Date range for job creation
        /// </summary>
        [DataMember(Name="JobDate")] public SearchDateRange JobDate { get; set; }

        /// <summary>
        /// Include ended filter.
        /// </summary>
        [DataMember(Name = "IncludeEnded")]
        public SearchValueType? IncludeEnded { get; set; }

        /// <summary>
        /// Include external permanent(!!) filter
        /// </summary>
        [DataMember(Name = "IncludeExternal")]
        public SearchValueType? IncludeExternal { get; set; }

        /// <summary>
        /// Company.
        /// </summary>
        [DataMember(Name="CompanyId")] public int? CompanyId { get; set; }
        
        /// <summary>
        /// Check previous names
        /// </summary>
        [DataMember(Name="CheckPreviousNames")] public bool CheckPreviousNames { get; set; }

        /// <summary>
        /// Contact id.
        /// </summary>
        [DataMember(Name="ContactId")] public int? ContactId { get; set; }
        
        /// <summary>
        /// Id of a job
        /// </summary>
        [DataMember(Name="JobId")] public int? JobId { get; set; }

        /// <summary>
        /// The currency reference for Bill rate and Pay rate ranges.
        /// </summary>
        [DataMember(Name="RangePaymentCurrencyId")] public int? RangePaymentCurrencyId { get; set; }

        /// <summary>
        /// Work capacity, based on the (perm/contract/temp) search parameters - does not apply directly to q-score positions
        /// </summary>
        [DataMember(Name = "WorkCapacity")] public WorkCapacity WorkCapacity { get; set; }

        /// <summary>
        /// Split fees.
        /// </summary>
        [DataMember(Name="SplitFees")] public SplitFeeSearchParameter SplitFees { get; set; }

        /// <summary>
        /// Date range for start date
        /// </summary>
        [DataMember(Name="StartDateRange")] public SearchDateRange StartDateRange { get; set; }

        /// <summary>
        /// Date range for end date
        /// </summary>
        [DataMember(Name="EndDateRange")] public SearchDateRange EndDateRange { get; set; }

        /// <summary>
        /// Search criteria specifically for work types
        /// </summary>
        [DataMember(Name="WorkTypes")] public WorkTypeSearchParameters WorkTypes { get; set; }

        /// <summary>
        /// Whether the person will work on site
        /// </summary>
        [DataMember(Name="WillWorkOnSite")] public bool WillWorkOnSite { get; set; }

        /// <summary>
        /// Whether the person will work from home
        /// </summary>
        [DataMember(Name="WillWorkFromHome")] public bool WillWorkFromHome { get; set; }

        /// <summary>
        /// Whether the person will work in a hybrid style, splitting time between on-site/remote
        /// </summary>
        [DataMember(Name="WillWorkHybrid")] public bool WillWorkHybrid { get; set; }

        /// <summary>
        /// Search criteria for placement options
        /// </summary>
        [DataMember(Name="PlacementOptions")] public PlacementOptionsSearchParameters PlacementOptions { get; set; }

        #endregion

        #region serialization

        /// <summary>
        /// Each method named ShouldSerialize followed by a property name follows the convention
        /// that serializers such as Json.NET and XmlSerializer use to decide whether to write that
        /// property. Each method returns false when the member is null or holds no criterion.
        /// Renaming a property means renaming its method to match, otherwise the property is
        /// written unconditionally.
        /// </summary>
        public bool ShouldSerializeSplitFees() => SplitFees != null && SplitFees.HasValue;

        /// <summary>
        /// The text options and JobDate ask the object's own ShouldSerialize method, while the
        /// lists, SplitFees and the other date ranges are judged by their HasValue.
        /// </summary>
        public bool ShouldSerializeContactName() => ContactName != null && ContactName.ShouldSerialize();

        public bool ShouldSerializeAppName() => AppName != null && AppName.ShouldSerialize();

        public bool ShouldSerializeClientReference() => ClientReference != null && ClientReference.ShouldSerialize();

        public bool ShouldSerializePONumber() => PONumber != null && PONumber.ShouldSerialize();

        public bool ShouldSerializeWorkTypeList() => WorkTypeList != null && WorkTypeList.HasValue;

        public bool ShouldSerializePlacedByUserList() => PlacedByUserList != null && PlacedByUserList.HasValue;

        public bool ShouldSerializePayTypeList() => EmploymentTypeList != null && EmploymentTypeList.HasValue;
        public bool ShouldSerializeReasonList() => ReasonList != null && ReasonList.HasValue;

        public bool ShouldSerializeWorkingDateRange() => WorkingDateRange != null && WorkingDateRange.HasValue;

        public bool ShouldSerializeStartDateRange() => StartDateRange != null && StartDateRange.HasValue;

        public bool ShouldSerializeEndDateRange() => EndDateRange != null && EndDateRange.HasValue;

        public bool ShouldSerializeJobDate() => JobDate != null && JobDate.ShouldSerialize();

        /// <summary>
        /// A null or Off value is left out, while And or any other value is written.
        /// IncludeExternal below follows the same rule.
        /// </summary>
        public bool ShouldSerializeIncludeEnded() => IncludeEnded != null && IncludeEnded != SearchValueType.Off;

        public bool ShouldSerializeIncludeExternal() => IncludeExternal != null && IncludeExternal != SearchValueType.Off;

        /// <summary>
        /// Ids must be positive to be written. For example, null, 0 or -1 is omitted and 42 is
        /// written. ContactId and JobId follow the same rule.
        /// </summary>
        public bool ShouldSerializeCompanyId() => CompanyId != null && CompanyId > 0;

        public bool ShouldSerializeContactId() => ContactId != null && ContactId > 0;

        public bool ShouldSerializeJobId() => JobId != null && JobId > 0;

        /// <summary>
        /// Plain booleans are written only when true, since false is their default and carries no
        /// filter. The three work-location flags below work the same way.
        /// </summary>
        public bool ShouldSerializeCheckPreviousNames() => CheckPreviousNames;
        public bool ShouldSerializeWorkCapacity() => WorkCapacity != WorkCapacity.Unrestricted;

        public bool ShouldSerializeWorkTypes() => WorkTypes != null && WorkTypes.HasValue;

        /// <summary>
        /// This defers to PlacementOptionsSearchParameters.HasValue, so the options block is
        /// written only when one of its nullable flags is non-null or IsFixedFee or
        /// IsIntervalCharge is true.
        /// </summary>
        public bool ShouldSerializePlacementOptions() => PlacementOptions != null && PlacementOptions.HasValue;

        public bool ShouldSerializeWillWorkOnSite() => WillWorkOnSite;
        public bool ShouldSerializeWillWorkHybrid() => WillWorkHybrid;
        public bool ShouldSerializeWillWorkFromHome() => WillWorkFromHome;

        #endregion

        #region explicit

        /// <summary>
        /// The explicit interface members read and write the same public properties, so there is
        /// one store per value. The setters for reference-typed members cast the incoming interface
        /// to the concrete class. A different implementation of the interface throws
        /// InvalidCastException, while null passes through and is stored as null.
        /// </summary>
        int? IPlacementJobSearchParametersShared.CompanyId
        {
            get => CompanyId;
            set => CompanyId = value;
        }

        bool IPlacementJobSearchParametersShared.CheckPreviousNames
        {
            get => CheckPreviousNames;
            set => CheckPreviousNames = value;
        }

        int? IPlacementJobSearchParametersShared.ContactId
        {
            get => ContactId;
            set => ContactId = value;
        }

        ITextSearchOptionString IPlacementJobSearchParametersShared.ContactName
        {
            get => ContactName;
            set => ContactName = (TextSearchOptionString)value;
        }

        ISearchListOption IPlacementSearchParameters.PlacedByUserList
        {
            get => PlacedByUserList;
            set => PlacedByUserList = (SearchListOption)value;
        }

        ISearchListOption IPlacementSearchParameters.EmploymentTypeList
        {
            get => EmploymentTypeList;
            set => EmploymentTypeList = (SearchListOption)value;
        }

        ISearchListOption IPlacementJobSearchParametersShared.ReasonList
        {
            get => ReasonList;
            set => ReasonList = (SearchListOption)value;
        }

        IWorkTypeSearchParameters IPlacementJobSearchParametersShared.WorkTypes
        {
            get => WorkTypes;
            set => WorkTypes = (WorkTypeSearchParameters)value;
        }

        ITextSearchOptionString IPlacementJobSearchParametersShared.ClientReference
        {
            get => ClientReference;
            set => ClientReference = (TextSearchOptionString)value;
        }

        ITextSearchOptionString IPlacementJobSearchParametersShared.PONumber
        {
            get => PONumber;
            set => PONumber = (TextSearchOptionString)value;
        }

        /// <summary>
        /// Nullable value members such as this one, JobId and IncludeExternal need no cast and are
        /// copied straight across.
        /// </summary>
        SearchValueType? IPlacementSearchParameters.IncludeEnded
        {
            get => IncludeEnded;
            set => IncludeEnded = value;
        }

        ISearchDateRange IPlacementSearchParameters.WorkingDateRange
        {
            get => WorkingDateRange;
            set => WorkingDateRange = (SearchDateRange)value;
        }

        ISearchDateRange IPlacementSearchParameters.JobDate
        {
            get => JobDate;
            set => JobDate = (SearchDateRange)value;
        }

        ITextSearchOptionString IPlacementSearchParameters.AppName
        {
            get => AppName;
            set => AppName = (TextSearchOptionString)value;
        }

        int? IPlacementSearchParameters.JobId
        {
            get => JobId;
            set => JobId = value;
        }

        SearchValueType? IPlacementSearchParameters.IncludeExternal
        {
            get => IncludeExternal;
            set => IncludeExternal = value;
        }

        ISplitFeeSearchParameter IPlacementSearchParameters.SplitFees
        {
            get => SplitFees;
            set => SplitFees = (SplitFeeSearchParameter)value;
        }

        ISearchDateRange IPlacementSearchParameters.StartDateRange
        {
            get => StartDateRange;
            set => StartDateRange = (SearchDateRange)value;
        }

        ISearchDateRange IPlacementSearchParameters.EndDateRange
        {
            get => EndDateRange;
            set => EndDateRange = (SearchDateRange)value;
        }

        IPlacementOptionsSearchParameters IPlacementSearchParameters.PlacementOptions
        {
            get => PlacementOptions;
            set => PlacementOptions = (PlacementOptionsSearchParameters)value;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Checks that the minimum values set by user are correct
        /// </summary>
        protected override bool CheckCriteriaValid()
        {
            // No placement-specific validation is added, so the result is exactly what the base
            // class decides.
            return base.CheckCriteriaValid();
        }

        /// <summary>
        /// The result is true as soon as any listed filter differs from its default. For example,
        /// setting only WillWorkHybrid, or changing RecruitmentType away from PlacementWithVacancy,
        /// is enough. ContactName, AppName, JobDate, ReasonList, WorkTypeList, IncludeEnded,
        /// IncludeExternal, CompanyId, ContactId, JobId and CheckPreviousNames are not consulted
        /// here, so setting only those does not make this override return true. Every nested object
        /// is read without a null check.
        /// </summary>
        protected override bool HasSearchCriteria() =>
                WorkTypes.HasValue ||
                WorkCapacity != WorkCapacity.Unrestricted ||
                PlacedByUserList.HasValue ||
                ClientReference.HasValue ||
                PONumber.HasValue ||
                PlacementOptions.HasValue ||
                SplitFees.HasValue ||
                EmploymentTypeList.HasValue ||
                StartDateRange.HasValue ||
                EndDateRange.HasValue ||
                WorkingDateRange.HasValue ||
                RecruitmentType != JobType.PlacementWithVacancy ||
                WillWorkFromHome ||
                WillWorkHybrid ||
                WillWorkOnSite;

        #endregion
    }
}
