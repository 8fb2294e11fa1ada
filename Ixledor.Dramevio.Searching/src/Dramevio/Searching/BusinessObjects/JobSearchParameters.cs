/*
 * Holds the job-search criteria that a caller fills in and that can be serialized as a data
 * contract. The constructor gives every option object and range a starting value. A set of
 * ShouldSerializeX predicates tells whether each property differs from its neutral value.
 * HasSearchCriteria reuses those predicates to decide whether any job filter has been set.
 * Explicit interface members map the interface views onto the same public properties, so both
 * views read and write one set of values.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	[DataContract]
	public class JobSearchParameters : BaseSearchParameters, IJobSearchParameters, IPlacementJobSearchParametersShared, IBaseSearchParameters
	{
		/// <summary>
		/// Gives the class a true parameterless constructor, which the optional-parameter overload
		/// is not, and sends it through the same initialisation with no user id.
		/// </summary>
		public JobSearchParameters() : this(null) { }

		#region Constructors
		/// <summary>
		/// Passes the jobs table id to the base class and then creates every option object.
		/// HasSearchCriteria reads WorkTypes, ObtainedByUserList, ClientReference, FillChance,
		/// PONumber and JobOptions without a null check, so those must stay non-null after
		/// construction.
		/// </summary>
		public JobSearchParameters(int? userId = null)
			: base(DramevioTableId.Jobs, userId)
		{
			CompanyName = new TextSearchOptionString();
			ContactName = new TextSearchOptionString();
			ClientReference = new TextSearchOptionString();
			PONumber = new TextSearchOptionString();

			WorkTypeList = new SearchListOption(false);
			ReasonList = new SearchListOption(false);
			CurrencyList = new SearchListOption(false);
			ObtainedByUserList = new SearchListOption(false);

			SubmittedDate = new SearchDateRange(SearchArchiveState.IncludeArchived, true, true);
			InterviewDate = new SearchDateRange(SearchArchiveState.IncludeArchived, true, true);
			OfferDate = new SearchDateRange(SearchArchiveState.IncludeArchived, true, true);
			PrePlacementDate = new SearchDateRange(SearchArchiveState.IncludeArchived, true, true);
			PlacementDate = new SearchDateRange(SearchArchiveState.IncludeArchived, true, true);

			FillChance = new SearchFillChanceParameters();

			WorkTypes = new WorkTypeSearchParameters();
			JobOptions = new JobOptionSearchParameter();
			// FullTimeOrPartTime is the neutral capacity. ShouldSerializeWorkCapacity and
			// HasSearchCriteria treat it as "no filter", so a new instance adds no capacity
			// criterion.
			WorkCapacity = WorkCapacity.FullTimeOrPartTime;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Recruitment is the neutral type. HasSearchCriteria counts any other JobType as a
		/// criterion.
		/// </summary>
		[DataMember(Name = "RecruitmentType")]
		public JobType RecruitmentType { get; set; } = JobType.Recruitment;

		[DataMember(Name = "ContactName")]
		public TextSearchOptionString ContactName { get; set; }
		[DataMember(Name = "ClientReference")]
		public TextSearchOptionString ClientReference { get; set; }
		[DataMember(Name = "PONumber")]
		public TextSearchOptionString PONumber { get; set; }
		[DataMember(Name = "WorkTypeList")]
		public SearchListOption WorkTypeList { get; set; }
		[DataMember(Name = "ReasonList")]
		public SearchListOption ReasonList { get; set; }
		[DataMember(Name = "CurrencyList")]
		public SearchListOption CurrencyList { get; set; }
		[DataMember(Name = "ObtainedByUserList")]
		public SearchListOption ObtainedByUserList { get; set; }
		[DataMember(Name = "SubmittedDate")]
		public SearchDateRange SubmittedDate { get; set; }
		[DataMember(Name = "InterviewDate")]
		public SearchDateRange InterviewDate { get; set; }
		[DataMember(Name = "OfferDate")]
		public SearchDateRange OfferDate { get; set; }
		[DataMember(Name = "PrePlacementDate")]
		public SearchDateRange PrePlacementDate { get; set; }
		[DataMember(Name = "PlacementDate")]
		public SearchDateRange PlacementDate { get; set; }
		/// <summary>
		/// The Live* flags and the other SearchValueType? properties below treat null and
		/// NoPreference the same way: neither one is serialized or counted as a filter.
		/// </summary>
		[DataMember(Name = "LiveOffers")]
		public SearchValueType? LiveOffers { get; set; }
		[DataMember(Name = "LiveSubmitted")]
		public SearchValueType? LiveSubmitted { get; set; }
		[DataMember(Name = "LivePrePlacement")]
		public SearchValueType? LivePrePlacement { get; set; }
		[DataMember(Name = "LivePlacement")]
		public SearchValueType? LivePlacement { get; set; }
		[DataMember(Name = "LiveInterview")]
		public SearchValueType? LiveInterview { get; set; }
		[DataMember(Name = "IncludeEnded")]
		public SearchValueType? IncludeEnded { get; set; }
		[DataMember(Name = "OnWeb")]
		public SearchValueType? OnWeb { get; set; }
		[DataMember(Name = "ApplicantResponse")]
		public SearchValueType? ApplicantResponse { get; set; }
		/// <summary>
		/// A value that is null, zero or negative counts as unset for serialization.
		/// HasSearchCriteria does not look at either experience bound.
		/// </summary>
		[DataMember(Name = "YearsExpFrom")]
		public int? YearsExpFrom { get; set; }
		[DataMember(Name = "YearsExpTo")]
		public int? YearsExpTo { get; set; }

		/// <summary>
		/// ContactId and CompanyId count as set only when they are greater than zero, so 0 or null
		/// means no contact or company filter.
		/// </summary>
		[DataMember(Name = "ContactId")]
		public int? ContactId { get; set; }
		[DataMember(Name = "CompanyId")]
		public int? CompanyId { get; set; }
		[DataMember(Name = "CheckPreviousNames")]
		public bool CheckPreviousNames { get; set; }
		[DataMember(Name = "RangePaymentCurrencyId")]
		public int? RangePaymentCurrencyId { get; set; }
		[DataMember(Name = "WorkCapacity")]
		public WorkCapacity WorkCapacity { get; set; }

		[DataMember(Name = "FillChance")]
		public SearchFillChanceParameters FillChance { get; set; }
		[DataMember(Name = "WorkTypes")]
		public WorkTypeSearchParameters WorkTypes { get; set; }
		[DataMember(Name = "JobOptions")]
		public JobOptionSearchParameter JobOptions { get; set; }
		/// <summary>
		/// Any non-null value, false included, counts as a criterion in HasSearchCriteria. There is
		/// no matching ShouldSerialize method.
		/// </summary>
		[DataMember(Name = "IsComplianceConfiguredOption")]
		public bool? IsComplianceConfiguredOption { get; set; }

		/// <summary>
		/// All three work-location flags default to false. Setting any one of them to true makes
		/// HasSearchCriteria return true.
		/// </summary>
		[DataMember(Name = "WillWorkOnSite")]
		public bool WillWorkOnSite { get; set; }
		[DataMember(Name = "WillWorkFromHome")]
		public bool WillWorkFromHome { get; set; }
		[DataMember(Name = "WillWorkHybrid")]
		public bool WillWorkHybrid { get; set; }

		/// <summary>
		/// Each predicate checks for null before delegating to the option's own ShouldSerialize. A
		/// null option is therefore reported as "nothing to serialize" rather than throwing.
		/// </summary>
		public bool ShouldSerializeContactName() { return (ContactName != null && ContactName.ShouldSerialize()); }
		public bool ShouldSerializeClientReference() { return (ClientReference != null && ClientReference.ShouldSerialize()); }
		public bool ShouldSerializePONumber() { return (PONumber != null && PONumber.ShouldSerialize()); }
		public bool ShouldSerializeWorkTypeList() { return (WorkTypeList != null && WorkTypeList.ShouldSerialize()); }
		public bool ShouldSerializeReasonList() { return (ReasonList != null && ReasonList.ShouldSerialize()); }
		public bool ShouldSerializeCurrencyList() { return (CurrencyList != null && CurrencyList.ShouldSerialize()); }
		public bool ShouldSerializeObtainedByUserList() { return (ObtainedByUserList != null && ObtainedByUserList.ShouldSerialize()); }
		public bool ShouldSerializeSubmittedDate() { return SubmittedDate != null && SubmittedDate.ShouldSerialize(); }
		public bool ShouldSerializeInterviewDate() { return InterviewDate != null && InterviewDate.ShouldSerialize(); }
		public bool ShouldSerializeOfferDate() { return OfferDate != null && OfferDate.ShouldSerialize(); }
		public bool ShouldSerializePrePlacementDate() { return PrePlacementDate != null && PrePlacementDate.ShouldSerialize(); }
		public bool ShouldSerializePlacementDate() { return PlacementDate != null && PlacementDate.ShouldSerialize(); }
		/// <summary>
		/// The comparison is a lifted nullable compare. Null gives false, NoPreference gives false,
		/// and any other value such as Yes gives true.
		/// </summary>
		public bool ShouldSerializeLiveOffers() { return (LiveOffers != null && LiveOffers != SearchValueType.NoPreference); }
		public bool ShouldSerializeLiveSubmitted() { return (LiveSubmitted != null && LiveSubmitted != SearchValueType.NoPreference); }
		public bool ShouldSerializeLivePrePlacement() { return (LivePrePlacement != null && LivePrePlacement != SearchValueType.NoPreference); }
		public bool ShouldSerializeLivePlacement() { return (LivePlacement != null && LivePlacement != SearchValueType.NoPreference); }
		public bool ShouldSerializeLiveInterview() { return (LiveInterview != null && LiveInterview != SearchValueType.NoPreference); }
		public bool ShouldSerializeIncludeEnded() { return (IncludeEnded != null && IncludeEnded != SearchValueType.NoPreference); }
		public bool ShouldSerializeOnWeb() { return (OnWeb != null && OnWeb != SearchValueType.NoPreference); }
		public bool ShouldSerializeApplicantResponse() { return (ApplicantResponse != null && ApplicantResponse != SearchValueType.NoPreference); }
		/// <summary>
		/// Null becomes 0 through the null-coalescing operator. So null gives false, 0 gives false,
		/// -2 gives false, and 5 gives true.
		/// </summary>
		public bool ShouldSerializeYearsExpFrom() { return ((YearsExpFrom ?? 0) > 0); }
		public bool ShouldSerializeYearsExpTo() { return ((YearsExpTo ?? 0) > 0); }

		public bool ShouldSerializeContactId() { return ((ContactId ?? 0) > 0); }
		public bool ShouldSerializeCompanyId() { return ((CompanyId ?? 0) > 0); }
		/// <summary>
		/// A plain bool is serialized only when it is true, so false is treated as the default.
		/// </summary>
		public bool ShouldSerializeCheckPreviousNames() { return CheckPreviousNames; }
		/// <summary>
		/// Serialized only when the capacity differs from the neutral value set in the constructor.
		/// </summary>
		public bool ShouldSerializeWorkCapacity() { return WorkCapacity != WorkCapacity.FullTimeOrPartTime; }
		/// <summary>
		/// Relies on the option object's own HasValue to decide whether it carries a filter, after
		/// guarding against null.
		/// </summary>
		public bool ShouldSerializeFillChance() { return FillChance != null && FillChance.HasValue; }
		public bool ShouldSerializeWorkTypes() { return WorkTypes != null && WorkTypes.HasValue; }
		public bool ShouldSerializeJobOptions() { return JobOptions != null && JobOptions.HasValue; }
		public bool ShouldSerializeWillWorkOnSite() { return WillWorkOnSite; }
		public bool ShouldSerializeWillWorkHybrid() { return WillWorkHybrid; }
		public bool ShouldSerializeWillWorkFromHome() { return WillWorkFromHome; }

		#endregion

		#region UltraWCF - IJobSearchParameters implementation

		/// <summary>
		/// These explicit implementations forward to the public properties, so a value written
		/// through an interface is the same value the predicates and HasSearchCriteria see.
		/// </summary>
		int? IPlacementJobSearchParametersShared.CompanyId { get => CompanyId; set => CompanyId = value; }
		bool IPlacementJobSearchParametersShared.CheckPreviousNames { get => CheckPreviousNames; set => CheckPreviousNames = value; }

		SearchValueType? IJobSearchParameters.LiveOffers { get => LiveOffers; set => LiveOffers = value; }
		SearchValueType? IJobSearchParameters.LiveSubmitted { get => LiveSubmitted; set => LiveSubmitted = value; }
		SearchValueType? IJobSearchParameters.LivePrePlacement { get => LivePrePlacement; set => LivePrePlacement = value; }
		SearchValueType? IJobSearchParameters.LivePlacement { get => LivePlacement; set => LivePlacement = value; }
		SearchValueType? IJobSearchParameters.LiveInterview { get => LiveInterview; set => LiveInterview = value; }

		/// <summary>
		/// The setter casts to the concrete class. A null passes through as null, but any other
		/// implementation of the interface throws InvalidCastException.
		/// </summary>
		ISearchListOption IPlacementJobSearchParametersShared.ReasonList { get => ReasonList; set => ReasonList = (SearchListOption)value; }
		IWorkTypeSearchParameters IPlacementJobSearchParametersShared.WorkTypes { get => WorkTypes; set => WorkTypes = (WorkTypeSearchParameters)value; }
		ISearchListOption IJobSearchParameters.CurrencyList { get => CurrencyList; set => CurrencyList = (SearchListOption)value; }
		ISearchListOption IJobSearchParameters.ObtainedByUserList { get => ObtainedByUserList; set => ObtainedByUserList = (SearchListOption)value; }
		int? IJobSearchParameters.YearsExpFrom { get => YearsExpFrom; set => YearsExpFrom = value; }
		int? IJobSearchParameters.YearsExpTo { get => YearsExpTo; set => YearsExpTo = value; }
		SearchValueType? IJobSearchParameters.OnWeb { get => OnWeb; set => OnWeb = value; }
		SearchValueType? IJobSearchParameters.ApplicantResponse { get => ApplicantResponse; set => ApplicantResponse = value; }
		ITextSearchOptionString IPlacementJobSearchParametersShared.ClientReference { get => ClientReference; set => ClientReference = (TextSearchOptionString)value; }
		ITextSearchOptionString IPlacementJobSearchParametersShared.PONumber { get => PONumber; set => PONumber = (TextSearchOptionString)value; }
		/// <summary>
		/// Date-range setters follow the same cast rule. Only SearchDateRange instances, or null,
		/// can be assigned through the interface.
		/// </summary>
		ISearchDateRange IJobSearchParameters.SubmittedDate { get => SubmittedDate; set => SubmittedDate = (SearchDateRange)value; }
		ISearchDateRange IJobSearchParameters.InterviewDate { get => InterviewDate; set => InterviewDate = (SearchDateRange)value; }
		ISearchDateRange IJobSearchParameters.OfferDate { get => OfferDate; set => OfferDate = (SearchDateRange)value; }
		ISearchDateRange IJobSearchParameters.PrePlacementDate { get => PrePlacementDate; set => PrePlacementDate = (SearchDateRange)value; }
		ISearchDateRange IJobSearchParameters.PlacementDate { get => PlacementDate; set => PlacementDate = (SearchDateRange)value; }
		SearchValueType? IJobSearchParameters.IncludeEnded { get => IncludeEnded; set => IncludeEnded = value; }
		int? IPlacementJobSearchParametersShared.ContactId { get => ContactId; set => ContactId = value; }
		ITextSearchOptionString IPlacementJobSearchParametersShared.ContactName { get => ContactName; set => ContactName = (TextSearchOptionString)value; }
		/// <summary>
		/// A null assigned here later makes HasSearchCriteria throw, because that method reads
		/// FillChance.HasValue directly.
		/// </summary>
		ISearchFillChanceParameters IJobSearchParameters.FillChance { get => FillChance; set => FillChance = (SearchFillChanceParameters)value; }
		IJobOptionSearchParameter IJobSearchParameters.JobOptions { get => JobOptions; set => JobOptions = (JobOptionSearchParameter)value; }

		#endregion

		#region Criteria Validation
		/// <summary>
		/// Adds no job-specific check and returns whatever the base validation decides.
		/// </summary>
		protected override bool CheckCriteriaValid() { return base.CheckCriteriaValid(); }

		/// <summary>
		/// Returns false only when every filter it checks is at its neutral value. Some members are
		/// tested through the null-safe ShouldSerialize predicates and others through HasValue
		/// directly. WorkTypeList, ReasonList, CurrencyList, IncludeEnded, OnWeb,
		/// ApplicantResponse, the experience bounds, CheckPreviousNames and RangePaymentCurrencyId
		/// are not consulted. So a search that sets only those still reports no criteria. For
		/// example, a new instance with only WillWorkHybrid set to true returns true.
		/// </summary>
		protected override bool HasSearchCriteria()
		{
			//WorkType doesn't count as a criteria because the work type filter is defaulted to All, which means all jobs would be returned
			if ((WorkCapacity == WorkCapacity.FullTimeOrPartTime) && !WorkTypes.HasValue && !ObtainedByUserList.HasValue && !ClientReference.HasValue && !FillChance.HasValue && !PONumber.HasValue && !JobOptions.HasValue
				   && !ShouldSerializeContactName() && !ShouldSerializeContactId() && !ShouldSerializeCompanyId()
				   && !ShouldSerializeSubmittedDate() && !ShouldSerializeInterviewDate() && !ShouldSerializeOfferDate() && !ShouldSerializePrePlacementDate() && !ShouldSerializePlacementDate()
				   && !ShouldSerializeLiveOffers() && !ShouldSerializeLiveSubmitted() && !ShouldSerializeLivePrePlacement() && !ShouldSerializeLivePlacement() && !ShouldSerializeLiveInterview()
				   && (IsComplianceConfiguredOption is null)
				   && (RecruitmentType == JobType.Recruitment)
				   && (WillWorkFromHome == false)
				   && (WillWorkHybrid == false)
				   && (WillWorkOnSite == false))
				return false;

			// Reached as soon as any one checked condition differs from its default.
			return true;
		}
		#endregion
	}
}
