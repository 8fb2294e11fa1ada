/*
 * Holds the criteria for an applicant search and turns them into the values the search logic
 * reads. The constructor sets the defaults for each criterion and reads a global setting once.
 * That setting decides whether nationality and age take part, and the nationality getters, the
 * ShouldSerialize methods and HasSearchCriteria all check it again. The compliance inputs are
 * filtered by ComplianceTableId, so each derived compliance value is non-null only for the table
 * kinds it applies to. The ShouldSerialize methods keep unused criteria out of serialized output,
 * and HasSearchCriteria decides whether anything was entered at all.
 */
using System;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Settings;
using Ixledor.Dramevio.Lib.Common;
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	/// <summary>
	/// Extends the shared search parameters with criteria that apply only to applicants. It also
	/// exposes them through IApplicantSearchParameters with explicit members that cast to the
	/// concrete types.
	/// </summary>
	[DataContract()]
    public class ApplicantSearchParameters : BaseSearchParameters, IApplicantSearchParameters
    {
		/// <summary>
		/// Copied from the global personal-data settings once, in the constructor, so a later
		/// settings change affects only instances created after it. When true, nationality is
		/// ignored by the search getters and by HasSearchCriteria, and both nationality and age are
		/// left out of serialization. The flag is also passed to the Age constructor.
		/// </summary>
		readonly bool _disableProtectedCharacteristicsSearch;

        [DataMember()]
        public TextSearchOptionString Name { get; set; }

        [DataMember()]
        public TextSearchOptionString Alert { get; set; }

        /// <summary>
        /// Reaches the search only through ComplianceSearchWorkType, which passes it on only when
        /// ComplianceTableId is ApplicantLicences.
        /// </summary>
        [DataMember()]
        public WorkType ComplianceWorkType { get; set; } = WorkType.Casual;

        /// <summary>
        /// Although private, it is marked as a data member, so data contract serialization still
        /// writes it. It also counts toward HasSearchCriteria.
        /// </summary>
        [DataMember()]
        private SearchListOption WorkTypeList { get; set; }

        [DataMember()]
        public SearchListOption NationalityList { get; set; }//ProtectedCharacteristic

        [DataMember()]
        public SearchListOption MediaList { get; set; }

        [DataMember()]
        public SearchListOption ApplicantTypeList { get; set; }

        [DataMember()]
        public SearchDateRange CompliantDate { get; set; }

        [DataMember()]
        public SearchAvailabilityParameters Availability { get; set; }

        [DataMember()]
        public SearchValueType? LiveOffers { get; set; }

        [DataMember()]
        public SearchValueType? LiveSubmitted { get; set; }

        [DataMember()]
        public SearchValueType? LiveMarketed { get; set; }

        [DataMember()]
        public SearchValueType? LivePlacement { get; set; }

        [DataMember()]
        public SearchValueType? LiveInterview { get; set; }

        [DataMember()]
        public SearchValueType? AgencyApplicant { get; set; }

        [DataMember()]
        public SearchValueType? RetainedApplicant { get; set; }

        [DataMember()]
        public SearchValueType? ExcludedApplicant { get; set; }

        [DataMember()]
        public SearchValueType? JobResponse { get; set; }

        [DataMember()]
        public SearchValueType? Compliant { get; set; }

        [DataMember()]
        public bool IncludeUnverifiedCompliance { get; set; } = true;

        [DataMember()]
        public int? RequiredCompliantLevel { get; set; } = 4;

        [DataMember()]
        public bool CheckPreviousNames { get; set; }

        [DataMember()]
        public PersonWarningOption WarningOption { get; set; }

        [DataMember()]
        public bool IncludeRegistered { get; set; }

        [DataMember()]
        public bool IncludePreRegistered { get; set; }

        [DataMember()]
        public bool IncludeAgency { get; set; }

        [DataMember()]
        public AgeSearchParameters Age { get; set; }

        /// <summary>
        /// ShouldSerializeAdditional always returns false, so serializers that follow the
        /// ShouldSerialize pattern never write this property.
        /// </summary>
        [DataMember()]
        public IApplicantSearchAdditionalParameters Additional { get; set; }

        [DataMember()]
        public WorkTypeSearchParameters WorkTypes { get; set; }

        [DataMember()]
        public PlacementTypesSearchParameters PlacementTypes { get; set; }

        [DataMember()]
        public YearsExperienceSearchParameters YearsExperience { get; set; }

        /// <summary>
        /// Chooses which of the compliance inputs below take effect. The ComplianceSearch
        /// properties and HasComplianceCriteria each switch on it.
        /// </summary>
        [DataMember()]
        public DramevioTableId ComplianceTableId { get; set; }

        [DataMember()]
        public int? ComplianceRecordId { get; set; }

        [DataMember()]
        public int? GlobalComplianceRecordId { get; set; }

        [DataMember()]
        public int? ComplianceDateRangeDaysFromStart { get; set; }

        [DataMember()]
        public int? ComplianceJobFunctionListItemId { get; set; }

        [DataMember()]
        public DateTime? ComplianceStartDate { get; set; }

        [DataMember()]
        public DateTime? ComplianceEndDate { get; set; }

        #region Search Logic Properties

        /// <summary>
        /// Returns null while protected characteristics are disabled, so the nationality filter
        /// gets no ids even if NationalityList holds some. Otherwise it passes on
        /// NationalityList.IdStringList.
        /// </summary>
        public string SearchNationalityListIds
        {
            get
            {
                if (_disableProtectedCharacteristicsSearch)
                    return null;
                return NationalityList.IdStringList;
            }
        }

        /// <summary>
        /// Pairs with SearchNationalityListIds: when the flag is set, NoDemands stands in for
        /// whatever value type NationalityList carries.
        /// </summary>
        public SearchValueType SearchNationalityValueType
        {
            get
            {
                if (_disableProtectedCharacteristicsSearch)
                    return SearchValueType.NoDemands;

                return NationalityList.SearchValueType;
            }
        }

        /// <summary>
        /// Returns the employment option from WorkTypes only when at least one employment-related
        /// criterion has a value. Otherwise it returns null, so an employment option left alone on
        /// an empty search applies no filter.
        /// </summary>
        public SearchEmploymentOption? SearchEmploymentOption
        {
            get
            {
                if ((WorkTypes.HasValue ||
                     Sector.HasValue ||
                     IndustryTypeList.HasValue ||
                     BusinessTypeList.HasValue ||
                     TypeList.HasValue ||
                     CompanyName.HasValue ||
                     JobTitle.HasValue ||
                     JobFunctionList.HasValue ||
                     Payment.HasValue))
                {
                    return WorkTypes.EmploymentOption;
                }

                return null;
            }
        }

        /// <summary>
        /// Non-null only for Jobs and Placements, and then it is the enum value as an int. For
        /// example, ApplicantLicences gives null here even when a record id is set.
        /// </summary>
        [IgnoreDataMember]
        public int? ComplianceSearchTableId
        {
            get
            {
                if (ComplianceTableId != DramevioTableId.Jobs && ComplianceTableId != DramevioTableId.Placements)
                    return null;
                return (int) ComplianceTableId;
            }
        }

        /// <summary>
        /// The record id is passed on only when the table id above is, so the record id never
        /// reaches the search without its table.
        /// </summary>
        [IgnoreDataMember]
        public int? ComplianceSearchRecordId => ComplianceSearchTableId == null ? null : ComplianceRecordId;

        /// <summary>
        /// Unlike ComplianceSearchTableId, this also accepts ApplicantLicences. For
        /// ApplicantLicences it therefore passes the global record id, while the table and record
        /// id stay null.
        /// </summary>
        [IgnoreDataMember]
        public int? GlobalComplianceSearchRecordId
        {
            get
            {
                if (ComplianceTableId != DramevioTableId.ApplicantLicences &&
                    ComplianceTableId != DramevioTableId.Jobs && 
                    ComplianceTableId != DramevioTableId.Placements)
                    return null;
                return GlobalComplianceRecordId;
            }
        }

        /// <summary>
        /// Job function and work type apply only to ApplicantLicences. For example, with Jobs
        /// selected both come back null, whatever values are stored.
        /// </summary>
        [IgnoreDataMember]
        public int? ComplianceSearchJobFunctionListItemId
        {
            get
            {
                if (ComplianceTableId != DramevioTableId.ApplicantLicences)
                    return null;
                return ComplianceJobFunctionListItemId;
            }
        }

        [IgnoreDataMember]
        public int? ComplianceSearchWorkType
        {
            get
            {
                if (ComplianceTableId != DramevioTableId.ApplicantLicences)
                    return null;
                return (int)ComplianceWorkType;
            }
        }

        /// <summary>
        /// The date range applies only to Placements. The start and end values are passed on
        /// unchanged, with no check that start comes before end.
        /// </summary>
        [IgnoreDataMember]
        public DateTime? ComplianceSearchStartDate
        {
            get
            {
                if (ComplianceTableId != DramevioTableId.Placements)
                    return null;
                return ComplianceStartDate;
            }
        }

        [IgnoreDataMember]
        public DateTime? ComplianceSearchEndDate
        {
            get
            {
                if (ComplianceTableId != DramevioTableId.Placements)
                    return null;
                return ComplianceEndDate;
            }
        }

	    #endregion

        #region Serializer Functions - Should seems to be required for custom derived (deserializer seems to cope the first time out)

        /// <summary>
        /// Each method follows the ShouldSerialize{Property} naming pattern that XmlSerializer and
        /// Json.NET check. A property is written only when its method returns true, which keeps
        /// defaults and empty criteria out of the output.
        /// </summary>
        public bool ShouldSerializeName()
        {
            return Name != null && Name.ShouldSerialize();
        }

        public bool ShouldSerializeAlert()
        {
            return Alert != null && Alert.ShouldSerialize();
        }

        /// <summary>
        /// Returns false while protected characteristics are disabled, even if a nationality list
        /// was filled in.
        /// </summary>
        public bool ShouldSerializeNationalityList()
        {
            if (_disableProtectedCharacteristicsSearch)
                return false;
            return NationalityList != null && NationalityList.ShouldSerialize();
        }

        public bool ShouldSerializeMediaList()
        {
            return MediaList != null && MediaList.ShouldSerialize();
        }

        public bool ShouldSerializeApplicantTypeList()
        {
            return ApplicantTypeList != null && ApplicantTypeList.ShouldSerialize();
        }

        public bool ShouldSerializeWorkTypeList()
        {
            return WorkTypeList != null && WorkTypeList.ShouldSerialize();
        }

        public bool ShouldSerializeCompliantDate()
        {
            return CompliantDate != null && CompliantDate.ShouldSerialize();
        }

        /// <summary>
        /// Checks HasValue rather than a ShouldSerialize method on Availability, so an availability
        /// object with no entered values is dropped.
        /// </summary>
        public bool ShouldSerializeAvailability()
        {
            return Availability != null && Availability.HasValue;
        }

        /// <summary>
        /// Writes Age when the option is AgeBetween or when either bound is set. For example,
        /// AgeFrom 25 with AgeTo null and any option gives true. When the flag is set, Age is never
        /// written.
        /// </summary>
        public bool ShouldSerializeAge()
        {
            if (_disableProtectedCharacteristicsSearch)
                return false;

            return Age != null && (Age.AgeOption == SearchValueType.AgeBetween || Age.AgeFrom != null || Age.AgeTo != null);
	    }

        /// <summary>
        /// Also writes WorkTypes when only its option is set, so an option chosen without any work
        /// types survives a round trip.
        /// </summary>
        public bool ShouldSerializeWorkTypes()
        {
            return WorkTypes != null && (WorkTypes.HasValue || WorkTypes.HasOptionValue);
        }

        /// <summary>
        /// For each nullable Live and applicant flag below, both null and NoDemands mean no filter,
        /// so neither is written.
        /// </summary>
        public bool ShouldSerializeLiveOffers()
        {
            return LiveOffers != null && LiveOffers != SearchValueType.NoDemands;
        }

        public bool ShouldSerializeLiveSubmitted()
        {
            return LiveSubmitted != null && LiveSubmitted != SearchValueType.NoDemands;
        }

        public bool ShouldSerializeLiveMarketed()
        {
            return LiveMarketed != null && LiveMarketed != SearchValueType.NoDemands;
        }

        public bool ShouldSerializeLivePlacement()
        {
            return LivePlacement != null && LivePlacement != SearchValueType.NoDemands;
        }

        public bool ShouldSerializeLiveInterview()
        {
            return LiveInterview != null && LiveInterview != SearchValueType.NoDemands;
        }

        public bool ShouldSerializeAgencyApplicant()
        {
            return AgencyApplicant != null && AgencyApplicant != SearchValueType.NoDemands;
        }

        public bool ShouldSerializeRetainedApplicant()
        {
            return RetainedApplicant != null && RetainedApplicant != SearchValueType.NoDemands;
        }

        public bool ShouldSerializeExcludedApplicant()
        {
            return ExcludedApplicant != null && ExcludedApplicant != SearchValueType.NoDemands;
        }

        public bool ShouldSerializeJobResponse()
        {
            return JobResponse != null && JobResponse != SearchValueType.NoDemands;
        }

        public bool ShouldSerializeCompliant()
        {
            return Compliant != null && Compliant != SearchValueType.NoDemands;
        }

        /// <summary>
        /// The bool flags are written only when true, so false and absent read back the same.
        /// </summary>
        public bool ShouldSerializeCheckPreviousNames()
        {
            return CheckPreviousNames;
        }

        public bool ShouldSerializeIncludeRegistered()
        {
            return IncludeRegistered;
        }

        public bool ShouldSerializeIncludePreRegistered()
        {
            return IncludePreRegistered;
        }

        public bool ShouldSerializeIncludeAgency()
        {
            return IncludeAgency;
        }

        /// <summary>
        /// PersonWarningOption.None is treated as the unset value and is omitted.
        /// </summary>
        public bool ShouldSerializeWarningOption()
        {
            return WarningOption != PersonWarningOption.None;
        }

        public bool ShouldSerializePlacementTypes()
        {
            return PlacementTypes != null && PlacementTypes.HasValue;
        }

        public bool ShouldSerializeYearsExperience()
        {
            return YearsExperience.HasValue;
        }

        /// <summary>
        /// Always false, so Additional never appears in output from serializers that follow the
        /// pattern.
        /// </summary>
        public bool ShouldSerializeAdditional()
        {
            return false;
        }
        #endregion

        #region Interface Members

        /// <summary>
        /// The explicit interface setters cast to the concrete classes. Assigning an object of
        /// another implementing type throws InvalidCastException, while null passes through.
        /// </summary>
        ITextSearchOptionString IApplicantSearchParameters.Name
        {
            get { return Name; }
            set { Name = (TextSearchOptionString)value; }
        }

        bool IApplicantSearchParameters.CheckPreviousNames
        {
            get { return CheckPreviousNames; }
            set { CheckPreviousNames = value; }
        }

        IAgeSearchParameters IApplicantSearchParameters.Age
        {
            get { return Age; }
            set { Age = (AgeSearchParameters)value; }
        }

        ISearchListOption IApplicantSearchParameters.NationalityList
        {
            get { return NationalityList; }
            set { NationalityList = (SearchListOption)value; }
        }

        ISearchListOption IApplicantSearchParameters.MediaList
        {
            get { return MediaList; }
            set { MediaList = (SearchListOption)value; }
        }

        SearchValueType? IApplicantSearchParameters.LiveOffers
        {
            get { return LiveOffers; }
            set { LiveOffers = value; }
        }

        SearchValueType? IApplicantSearchParameters.LiveSubmitted
        {
            get { return LiveSubmitted; }
            set { LiveSubmitted = value; }
        }

        SearchValueType? IApplicantSearchParameters.LiveMarketed
        {
            get { return LiveMarketed; }
            set { LiveMarketed = value; }
        }

        SearchValueType? IApplicantSearchParameters.LivePlacement
        {
            get { return LivePlacement; }
            set { LivePlacement = value; }
        }

        SearchValueType? IApplicantSearchParameters.LiveInterview
        {
            get { return LiveInterview; }
            set { LiveInterview = value; }
        }

        SearchValueType? IApplicantSearchParameters.AgencyApplicant
        {
            get { return AgencyApplicant; }
            set { AgencyApplicant = value; }
        }

        SearchValueType? IApplicantSearchParameters.RetainedApplicant
        {
            get { return RetainedApplicant; }
            set { RetainedApplicant = value; }
        }

        SearchValueType? IApplicantSearchParameters.ExcludedApplicant
        {
            get { return ExcludedApplicant; }
            set { ExcludedApplicant = value; }
        }

        SearchValueType? IApplicantSearchParameters.JobResponse
        {
            get { return JobResponse; }
            set { JobResponse = value; }
        }

        ITextSearchOptionString IApplicantSearchParameters.Alert
        {
            get { return Alert; }
            set { Alert = (TextSearchOptionString)value; }
        }

        ISearchAvailabilityParameters IApplicantSearchParameters.Availability
        {
            get { return Availability; }
            set { Availability = (SearchAvailabilityParameters)value; }
        }

        ISearchListOption IApplicantSearchParameters.ApplicantTypeList
        {
            get { return ApplicantTypeList; }
            set { ApplicantTypeList = (SearchListOption)value; }
        }

        IWorkTypeSearchParameters IApplicantSearchParameters.WorkTypes
        {
            get { return WorkTypes; }
            set { WorkTypes = (WorkTypeSearchParameters)value; }
        }

        IPlacementTypesSearchParameters IApplicantSearchParameters.PlacementTypes
        {
            get { return PlacementTypes; }
            set { PlacementTypes = (PlacementTypesSearchParameters)value; }
        }

        IYearsExperienceSearchParameters IApplicantSearchParameters.YearsExperience
        {
            get { return YearsExperience; }
            set { YearsExperience = (YearsExperienceSearchParameters)value; }
        }

        #endregion

        /// <summary>
        /// Passes the Applicants table id to the base. Email, Telephone and Skills are only
        /// configured here, not created, so they must already exist when the base constructor
        /// returns.
        /// </summary>
        public ApplicantSearchParameters() : base(DramevioTableId.Applicants)
        {
			// Resolved through IoC at construction, so an IGlobalSettingManager must be registered
			// before any instance is created. Deserializers that build the object through this
			// constructor need it too.
			_disableProtectedCharacteristicsSearch = IoC.Resolve<IGlobalSettingManager>().PersonalData.DisableProtectedCharacteristicsSearch;
            // Name, Email and Telephone default to begins-with matching, each with the option
            // suited to its kind of text.
            Name = new TextSearchOptionString { Option = SearchTextOption.StringBeginsWith };
            Email.Option = SearchTextOption.EmailBeginsWith;
            Telephone.Option = SearchTextOption.NumberBeginsWith;
            Alert = new TextSearchOptionString();
            NationalityList = new SearchListOption(false);
            MediaList = new SearchListOption(false);
            ApplicantTypeList = new SearchListOption(false);
            WorkTypeList = new SearchListOption(false);
            CompliantDate = new SearchDateRange(SearchArchiveState.ActivesAndArchives);
            Availability = new SearchAvailabilityParameters();
            WorkTypes = new WorkTypeSearchParameters();
            PlacementTypes = new PlacementTypesSearchParameters();
            // Years of experience is set up according to whether profession start dates are
            // enabled. Age receives the protected-characteristics flag, so it can apply the same
            // restriction itself.
            YearsExperience = new YearsExperienceSearchParameters(IoC.Resolve<IGlobalSettingManager>().PersonalData.EnableProfessionStartDate);
            Age = new AgeSearchParameters(_disableProtectedCharacteristicsSearch);
            Additional = new ApplicantSearchAdditionalParameters();
            // Skills default to Or, so an applicant matches on any one of the chosen skills rather
            // than all of them.
            Skills.AndOrOption = SearchAndOrOption.Or;
        }

        #region Search Logic
        
        /// <summary>
        /// Checks for the compliance input that matters for the selected table. The comparisons are
        /// on nullable ints, so both null and 0 give false. For example, Placements with
        /// ComplianceRecordId 12 gives true, while ApplicantLicences with
        /// ComplianceJobFunctionListItemId null gives false.
        /// </summary>
        public bool HasComplianceCriteria
        {
            get
            {
                switch (ComplianceTableId)
                {
                    case DramevioTableId.ApplicantLicences:
                        return ComplianceJobFunctionListItemId > 0;
                    case DramevioTableId.Jobs:
                    case DramevioTableId.Placements:
                        return ComplianceRecordId > 0;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Only WorkTypes.HasValue counts as employment criteria here. An option chosen without
        /// values is picked up by HasOtherSearchCriteria instead.
        /// </summary>
        protected override bool HasSearchEmploymentCriteria()
        {
            return WorkTypes.HasValue;
        }

        protected override bool CheckCriteriaValid()
        {
            return base.CheckCriteriaValid();
        }

        protected override bool HasOtherSearchCriteria()
        {
            // Adds a work-type option set without work types to the base checks, so that case
            // still counts as a criterion.
            return base.HasOtherSearchCriteria() || WorkTypes.HasOptionValue;
        }

        /// <summary>
        /// Returns true as soon as any applicant criterion is set, without checking compliance.
        /// PlacementTypes and YearsExperience are tested through their own HasValue, not through
        /// their ShouldSerialize methods.
        /// </summary>
        protected override bool HasSearchCriteria()
        {
            // When nothing below is entered, the result falls through to the compliance check.
            // Nationality counts only while protected characteristics are enabled. LiveMarketed
            // counts only when it is neither null nor NoDemands, and the other Live flags whenever
            // they differ from NoDemands.
            if (!Name.HasValue
                && !Alert.HasValue
                && !ShortComment.HasValue
                && !WorkTypeList.HasValue
                && ((_disableProtectedCharacteristicsSearch || !NationalityList.HasValue))
                && !MediaList.HasValue
                && !ApplicantTypeList.HasValue
                && !Age.HasValue
                && !CompliantDate.HasValue
                && !Availability.HasValue
                && !WorkTypes.HasValue
                && LiveOffers.GetValueOrDefault() == SearchValueType.NoDemands
                && LiveSubmitted.GetValueOrDefault() == SearchValueType.NoDemands
                && !ShouldSerializeLiveMarketed()
                && LivePlacement.GetValueOrDefault() == SearchValueType.NoDemands
                && LiveInterview.GetValueOrDefault() == SearchValueType.NoDemands
                && AgencyApplicant.GetValueOrDefault() == SearchValueType.NoDemands
                && RetainedApplicant.GetValueOrDefault() == SearchValueType.NoDemands
                && ExcludedApplicant.GetValueOrDefault() == SearchValueType.NoDemands
                && JobResponse.GetValueOrDefault() == SearchValueType.NoDemands
                && Compliant.GetValueOrDefault() == SearchValueType.NoDemands
                && PlacementTypes.HasValue == false
                && YearsExperience.HasValue == false)
            {
                // A search with no other criteria is still valid when it carries compliance input.
                // For example, Jobs with ComplianceRecordId 5 returns true, while the same search
                // with the table id left at Applicants returns false.
                return HasComplianceCriteria;
            }
            return true;
        }

        protected override bool HasSearchDetailsCriteria()
        {
            return base.HasSearchDetailsCriteria();
        }

	    #endregion
    }
}
