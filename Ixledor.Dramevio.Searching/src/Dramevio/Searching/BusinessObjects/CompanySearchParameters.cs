namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	using System.Runtime.Serialization;
	using Ixledor.Common.Lib.Enums;
	using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
	using Ixledor.Dramevio.Lib.Common;

	/// <summary>
	/// Defines the criteria to use when searching for Companies
	/// </summary>
	[DataContract]
	public class CompanySearchParameters : BaseSearchParameters, ICompanySearchParameters, ICompanyContactSearchParametersShared
	{
		#region Constructors
		/// <summary>
		/// The table id ties these parameters to the Company table for the base class. The second
		/// argument is passed as null.
		/// </summary>
		public CompanySearchParameters()
			: base(DramevioTableId.Company, null)
		{
			// Both lists start as non-null, empty options, so callers can add values without a
			// null check.
			ContactOwnerList = new SearchListOption(false);
			CompanySizeList = new SearchListOption(false);
			CompanyName = new TextSearchOptionString();
			WebAddress = new TextSearchOptionString();
			RegistrationNumber = new TextSearchOptionString();
			ContactJobTitle = new TextSearchOptionString();
			// All three date ranges start covering both archived and non-archived records.
			// OfferDateRange has no ShouldSerialize method in this class.
			OfferDateRange = new SearchDateRange(SearchArchiveState.Both, true, true);
			PrePlacementDateRange = new SearchDateRange(SearchArchiveState.Both, true, true);
			PlacementDateRange = new SearchDateRange(SearchArchiveState.Both, true, true);
			Registration = new CompanyRegistrationTypeSearchParameter();
			// Company names match from the start, while web addresses need an exact match.
			// Changing these defaults changes the results of searches that never set an option.
			CompanyName.Option = SearchTextOption.FromStart;
			WebAddress.Option = SearchTextOption.ExactMatch;
			// Email and Telephone are not created here. They must already exist from the base
			// constructor, which runs before this body.
			Email.Option = SearchTextOption.EmailAddressContains;
			Telephone.Option = SearchTextOption.CompanyTelephoneNumber;
		}
		#endregion
		#region Properties
		/// <summary>
		/// The URL of the company's web site.
		/// </summary>
		[DataMember(Name = "WebAddress")]
		public TextSearchOptionString WebAddress { get; set; }
		/// <summary>
		/// Company registration number.
		/// </summary>
		[DataMember(Name = "RegistrationNumber")]
		public TextSearchOptionString RegistrationNumber { get; set; }
		/// <summary>
		/// Job title (or equivalent) of the Company contact.
		/// </summary>
		[DataMember(Name = "ContactJobTitle")]
		public TextSearchOptionString ContactJobTitle { get; set; }
		/// <summary>
		/// List of contact owners to search against.
		/// </summary>
		[DataMember(Name = "ContactOwnerList")]
		public SearchListOption ContactOwnerList { get; set; }
		/// <summary>
		/// List of company sizes to search against.
		/// </summary>
		[DataMember(Name = "CompanySizeList")]
		public SearchListOption CompanySizeList { get; set; }
		/// <summary>
		///Jobs belonging to the company to be included in the Company search result.
		/// </summary>
		[DataMember(Name = "LiveJobs")]
		public SearchValueType? LiveJobs { get; set; }
		/// <summary>
		/// Offers belonging to the company to be included in the Company search result.
		/// </summary>
		[DataMember(Name = "LiveOffers")]
		public SearchValueType? LiveOffers { get; set; }
		/// <summary>
		/// Submitted contacts of the company to be included in the Company search result.
		/// </summary>
		[DataMember(Name = "LiveSubmitted")]
		public SearchValueType? LiveSubmitted { get; set; }
		/// <summary>
		/// Marketed contacts of the company to be included in the Company search result.
		/// </summary>
		[DataMember(Name = "LiveMarketed")]
		public SearchValueType? LiveMarketed { get; set; }
		/// <summary>
		/// PrePlacement contacts of the company to be included in the Company search result.
		/// </summary>
		[DataMember(Name = "LivePrePlacement")]
		public SearchValueType? LivePrePlacement { get; set; }
		/// <summary>
		/// Placement contacts of the company to be included in the Company search result.
		/// </summary>
		[DataMember(Name = "LivePlacement")]
		public SearchValueType? LivePlacement { get; set; }
		/// <summary>
		/// Interview contacts of the company to be included in the Company search result.
		/// </summary>
		[DataMember(Name = "LiveInterview")]
		public SearchValueType? LiveInterview { get; set; }
		/// <summary>
		/// The company's exclusivity status to search against.
		/// </summary>
		[DataMember(Name = "Exclusive")]
		public SearchValueType? Exclusive { get; set; }
		/// <summary>
		/// Indication of whether the Company has any credit issues.
		/// </summary>
		[DataMember]
		public SearchValueType? CreditStatus { get; set; }
		/// <summary>
		/// UK CIS type to search for Companies against.
		/// </summary>
		[DataMember(Name = "Registration")]
		public CompanyRegistrationTypeSearchParameter Registration { get; set; }
		/// <summary>
		/// VAT type to search for Companies against – true =VAT registered, false=Non-VAT registered.
		/// </summary>
		[DataMember(Name = "VatRegistered")]
		public SearchValueType? VatRegistered { get; set; }
		/// <summary>
		/// Date range to use for the pre placement search.
		/// </summary>
		[DataMember(Name = "PrePlacementDateRange")]
		public SearchDateRange PrePlacementDateRange { get; set; }
		/// <summary>
		/// Date range to use for the placement search.
		/// </summary>
		[DataMember(Name = "PlacementDateRange")]
		public SearchDateRange PlacementDateRange { get; set; }
		/// <summary>
		/// Whether to check former names of the companies against the search criteria. Default: false.
		/// </summary>
		[DataMember(Name = "CheckPreviousNames")]
		public bool CheckPreviousNames { get; set; }
		/// <summary>
		/// Single culture code, or similar, to search against.
		/// </summary>
		[DataMember(Name = "Culture")]
		public string Culture { get; set; }
		/// <summary>
		/// Whether to search for companies without a culture code, or similar. Default: false (match any records including those without a culture).
		/// </summary>
		[DataMember(Name = "HasNoCulture")]
		public bool HasNoCulture { get; set; }
		/// <summary>
		/// Whether to only return companies where the currently selected consultant, or one of his team, is currently at placement stage at the company.
		/// </summary>
		[DataMember(Name = "OurCurrentPlacement")]
		public bool OurCurrentPlacement { get; set; }
		/// <summary>
		/// Whether to only return companies where the currently selected consultant, or one of his team, has previously been at placement stage at the company.
		/// </summary>
		[DataMember(Name = "OurPreviousPlacement")]
		public bool OurPreviousPlacement { get; set; }
		/// <summary>
		/// Whether to only return companies where an external consultant has been at placement stage at the company.
		/// </summary>
		[DataMember(Name = "ExternalCurrentPlacement")]
		public bool ExternalCurrentPlacement { get; set; }
		/// <summary>
		/// Whether to only return companies where an external consultant has previously been at placement stage at the company.
		/// </summary>
		[DataMember(Name = "ExternalPreviousPlacement")]
		public bool ExternalPreviousPlacement { get; set; }
		#endregion
		#region ShouldSerialize ICompanySearchParameters / ICompanyContactSearchParametersShared
		/// <summary>
		/// The ShouldSerializeX methods are found by name, so each name must match its property
		/// exactly. This one tests HasValue, while ContactOwnerList asks the option itself through
		/// ShouldSerialize.
		/// </summary>
		public bool ShouldSerializeCompanySizeList()
		{
			return this.CompanySizeList != null && this.CompanySizeList.HasValue;
		}
		public bool ShouldSerializeContactOwnerList()
		{
			return this.ContactOwnerList != null && this.ContactOwnerList.ShouldSerialize();
		}
		public bool ShouldSerializeWebAddress()
		{
			return this.WebAddress != null && this.WebAddress.ShouldSerialize();
		}
		public bool ShouldSerializeRegistrationNumber()
		{
			return this.RegistrationNumber != null && this.RegistrationNumber.ShouldSerialize();
		}
		public bool ShouldSerializeContactJobTitle()
		{
			return this.ContactJobTitle != null && this.ContactJobTitle.ShouldSerialize();
		}
		public bool ShouldSerializePrePlacementDateRange()
		{
			return this.PrePlacementDateRange != null && this.PrePlacementDateRange.ShouldSerialize();
		}
		public bool ShouldSerializePlacementDateRange()
		{
			return this.PlacementDateRange != null && this.PlacementDateRange.ShouldSerialize();
		}
		public bool ShouldSerializeLiveJobs()
		{
			// A null value and IgnoreValue are both left out. The comparison is lifted over the
			// nullable, and the HasValue test makes the null case explicit. The same rule applies
			// to every SearchValueType? below, so for example LiveJobs = IgnoreValue is written
			// nowhere.
			return this.LiveJobs.HasValue && this.LiveJobs != SearchValueType.IgnoreValue;
		}
		public bool ShouldSerializeLiveOffers()
		{
			return this.LiveOffers.HasValue && this.LiveOffers != SearchValueType.IgnoreValue;
		}
		public bool ShouldSerializeLiveSubmitted()
		{
			return this.LiveSubmitted.HasValue && this.LiveSubmitted != SearchValueType.IgnoreValue;
		}
		public bool ShouldSerializeLiveMarketed()
		{
			return this.LiveMarketed.HasValue && this.LiveMarketed != SearchValueType.IgnoreValue;
		}
		public bool ShouldSerializeLivePrePlacement()
		{
			return this.LivePrePlacement.HasValue && this.LivePrePlacement != SearchValueType.IgnoreValue;
		}
		public bool ShouldSerializeLivePlacement()
		{
			return this.LivePlacement.HasValue && this.LivePlacement != SearchValueType.IgnoreValue;
		}
		public bool ShouldSerializeLiveInterview()
		{
			return this.LiveInterview.HasValue && this.LiveInterview != SearchValueType.IgnoreValue;
		}
		public bool ShouldSerializeExclusive()
		{
			return this.Exclusive.HasValue && this.Exclusive != SearchValueType.IgnoreValue;
		}
		public bool ShouldSerializeCreditStatus()
		{
			return this.CreditStatus.HasValue && this.CreditStatus != SearchValueType.IgnoreValue;
		}
		/// <summary>
		/// The registration type is written only once it holds a value. A freshly constructed
		/// parameter object omits it.
		/// </summary>
		public bool ShouldSerializeRegistration()
		{
			return this.Registration != null && this.Registration.HasValue;
		}
		public bool ShouldSerializeVatRegistered()
		{
			return this.VatRegistered.HasValue && this.VatRegistered != SearchValueType.IgnoreValue;
		}
		/// <summary>
		/// Only true is written. Readers must treat an absent member as false, which matches the
		/// default of a bool. The same applies to the placement and culture flags below.
		/// </summary>
		public bool ShouldSerializeCheckPreviousNames()
		{
			return this.CheckPreviousNames != false;
		}
		/// <summary>
		/// HasNoCulture is serialized independently of Culture. Whether both may be set together is
		/// not checked here.
		/// </summary>
		public bool ShouldSerializeHasNoCulture()
		{
			return this.HasNoCulture != false;
		}
		public bool ShouldSerializeOurCurrentPlacement()
		{
			return this.OurCurrentPlacement != false;
		}
		public bool ShouldSerializeOurPreviousPlacement()
		{
			return this.OurPreviousPlacement != false;
		}
		public bool ShouldSerializeExternalCurrentPlacement()
		{
			return this.ExternalCurrentPlacement != false;
		}
		public bool ShouldSerializeExternalPreviousPlacement()
		{
			return this.ExternalPreviousPlacement != false;
		}
		#endregion
		#region ICompanySearchParameters and ICompanyContactSearchParametersShared Explicit Interface Implementation

		/// <summary>
		/// The explicit implementations only forward to the public properties, so both views share
		/// one stored value.
		/// </summary>
		bool ICompanyContactSearchParametersShared.CheckPreviousNames
		{
			get
			{
				return this.CheckPreviousNames;
			}
			set
			{
				this.CheckPreviousNames = value;
			}
		}
		ITextSearchOptionString ICompanySearchParameters.WebAddress
		{
			get
			{
				return this.WebAddress;
			}
			set
			{
				// The cast throws InvalidCastException when another ITextSearchOptionString
				// implementation is passed. Null passes through and clears the property. The other
				// casting setters below behave the same way.
				this.WebAddress = (TextSearchOptionString)value;
			}
		}
		ITextSearchOptionString ICompanySearchParameters.RegistrationNumber
		{
			get
			{
				return this.RegistrationNumber;
			}
			set
			{
				this.RegistrationNumber = (TextSearchOptionString)value;
			}
		}
		SearchValueType? ICompanyContactSearchParametersShared.LiveJobs
		{
			get
			{
				return this.LiveJobs;
			}
			set
			{
				this.LiveJobs = value;
			}
		}
		SearchValueType? ICompanyContactSearchParametersShared.LiveOffers
		{
			get
			{
				return this.LiveOffers;
			}
			set
			{
				this.LiveOffers = value;
			}
		}
		SearchValueType? ICompanyContactSearchParametersShared.LiveSubmitted
		{
			get
			{
				return this.LiveSubmitted;
			}
			set
			{
				this.LiveSubmitted = value;
			}
		}
		SearchValueType? ICompanyContactSearchParametersShared.LiveMarketed
		{
			get
			{
				return this.LiveMarketed;
			}
			set
			{
				this.LiveMarketed = value;
			}
		}
		SearchValueType? ICompanyContactSearchParametersShared.LivePrePlacement
		{
			get
			{
				return this.LivePrePlacement;
			}
			set
			{
				this.LivePrePlacement = value;
			}
		}
		SearchValueType? ICompanyContactSearchParametersShared.LivePlacement
		{
			get
			{
				return this.LivePlacement;
			}
			set
			{
				this.LivePlacement = value;
			}
		}
		SearchValueType? ICompanyContactSearchParametersShared.LiveInterview
		{
			get
			{
				return this.LiveInterview;
			}
			set
			{
				this.LiveInterview = value;
			}
		}
		ISearchDateRange ICompanyContactSearchParametersShared.PrePlacementDateRange
		{
			get
			{
				return this.PrePlacementDateRange;
			}
			set
			{
				// Only SearchDateRange instances are accepted. The ShouldSerialize methods rely on
				// the concrete type's ShouldSerialize.
				this.PrePlacementDateRange = (SearchDateRange)value;
			}
		}
		ISearchDateRange ICompanyContactSearchParametersShared.PlacementDateRange
		{
			get
			{
				return this.PlacementDateRange;
			}
			set
			{
				this.PlacementDateRange = (SearchDateRange)value;
			}
		}
		SearchValueType? ICompanySearchParameters.Exclusive
		{
			get
			{
				return this.Exclusive;
			}
			set
			{
				this.Exclusive = value;
			}
		}
		SearchValueType? ICompanySearchParameters.CreditStatus
		{
			get
			{
				return this.CreditStatus;
			}
			set
			{
				this.CreditStatus = value;
			}
		}
		string ICompanySearchParameters.Culture
		{
			get
			{
				return this.Culture;
			}
			set
			{
				this.Culture = value;
			}
		}
		ITextSearchOptionString ICompanySearchParameters.ContactJobTitle
		{
			get
			{
				return this.ContactJobTitle;
			}
			set
			{
				this.ContactJobTitle = (TextSearchOptionString)value;
			}
		}
		SearchValueType? ICompanySearchParameters.VatRegistered
		{
			get
			{
				return this.VatRegistered;
			}
			set
			{
				this.VatRegistered = value;
			}
		}
		bool ICompanySearchParameters.HasNoCulture
		{
			get
			{
				return this.HasNoCulture;
			}
			set
			{
				this.HasNoCulture = value;
			}
		}
		bool ICompanySearchParameters.OurCurrentPlacement
		{
			get
			{
				return this.OurCurrentPlacement;
			}
			set
			{
				this.OurCurrentPlacement = value;
			}
		}
		bool ICompanySearchParameters.OurPreviousPlacement
		{
			get
			{
				return this.OurPreviousPlacement;
			}
			set
			{
				this.OurPreviousPlacement = value;
			}
		}
		bool ICompanySearchParameters.ExternalCurrentPlacement
		{
			get
			{
				return this.ExternalCurrentPlacement;
			}
			set
			{
				this.ExternalCurrentPlacement = value;
			}
		}
		bool ICompanySearchParameters.ExternalPreviousPlacement
		{
			get
			{
				return this.ExternalPreviousPlacement;
			}
			set
			{
				this.ExternalPreviousPlacement = value;
			}
		}
		ISearchListOption ICompanySearchParameters.ContactOwnerList
		{
			get
			{
				return this.ContactOwnerList;
			}
			set
			{
				// The interface accepts any ISearchListOption, but this class only holds
				// SearchListOption. Other implementations fail the cast.
				this.ContactOwnerList = (SearchListOption)value;
			}
		}
		ISearchListOption ICompanySearchParameters.CompanySizeList
		{
			get
			{
				return this.CompanySizeList;
			}
			set
			{
				this.CompanySizeList = (SearchListOption)value;
			}
		}
		ICompanyRegistrationTypeSearchParameter ICompanyContactSearchParametersShared.Registration
		{
			get
			{
				return this.Registration;
			}
			set
			{
				// Only CompanyRegistrationTypeSearchParameter is accepted. HasSearchCriteria and
				// ShouldSerializeRegistration read its HasValue.
				this.Registration = (CompanyRegistrationTypeSearchParameter)value;
			}
		}
		#endregion

		/// <summary>
		/// Validity is exactly the base rule. No company-specific criteria are checked.
		/// </summary>
		protected override bool CheckCriteriaValid()
		{
			return base.CheckCriteriaValid();
		}

		protected override bool HasSearchCriteria()
		{
			// CompanySizeList, Registration and PlacementDateRange must not be null here. The
			// constructor sets all three, but the public setters and the interface setters can
			// replace them with null.
			// Only company size, registration type and the placement date range count as criteria
			// here. Setting any other property alone leaves this returning false.
			return (CompanySizeList.HasValue || Registration.HasValue || this.PlacementDateRange.HasValue);
		}
	}
}
