/*
 * Holds the criteria for a contact search as one serializable object. The criteria are text
 * filters, a list option, date ranges, registration and contact-type sub-objects, nullable
 * SearchValueType filters and plain flags; the constructor creates the sub-objects. Each member
 * has a ShouldSerialize method that reports whether it carries a filter, so a serializer following
 * that naming pattern writes only the filters that are actually set. Explicit interface members
 * expose the same storage through IContactSearchParameters and the shared company/contact
 * interface, casting incoming values back to the concrete types. HasSearchCriteria looks at a
 * subset of the members to decide whether any criteria are present.
 */
using Ixledor.Dramevio.Lib.Common;
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	[DataContract]
	public class ContactSearchParameters : BaseSearchParameters, IContactSearchParameters
	{
		/// <summary>
		/// Passes the contact table id to the base and creates every reference-typed filter, so a
		/// new instance never holds null sub-objects. DataContractSerializer does not run
		/// constructors when it deserializes, so members missing from the data can still be null
		/// afterwards; the null checks in the ShouldSerialize methods cover that case.
		/// </summary>
		public ContactSearchParameters() : base(DramevioTableId.Contact)
		{
			Name = new TextSearchOptionString();
			ContactLevels = new TextSearchOptionString();
			Alert = new TextSearchOptionString();
			Profile = new TextSearchOptionString();
			// Email and Telephone are not created here, so they must already exist from the base
			// constructor, which runs before this body; otherwise these two lines throw
			// NullReferenceException.
			Email.Option = SearchTextOption.Email;
			Telephone.Option = SearchTextOption.Telephone;
			ContactTypeList = new SearchListOption(false);
			PrePlacementDate = new SearchDateRange(SearchArchiveState.Both);
			PlacementDateRange = new SearchDateRange(SearchArchiveState.Both);
			// Unlike the other two date ranges, this one starts with SearchArchiveState.None and
			// two extra arguments, so its defaults differ from theirs.
			EndedDateRange = new SearchDateRange(SearchArchiveState.None, true, false);
			Registration = new CompanyRegistrationTypeSearchParameter();
			ContactTypes = new ContactTypeSearchParameters();
		}

		/// <summary>
		/// Each DataMember Name repeats its property name. Renaming a property keeps the serialized
		/// name only while this string is left unchanged.
		/// </summary>
		[DataMember(Name = "Name")]
		public TextSearchOptionString Name
		{ get; set; }

		[DataMember(Name = "ContactLevels")]
		public TextSearchOptionString ContactLevels
		{ get; set; }

		[DataMember(Name = "Alert")]
		public TextSearchOptionString Alert
		{ get; set; }

		[DataMember(Name = "ContactTypeList")]
		public SearchListOption ContactTypeList
		{ get; set; }

		[DataMember(Name = "PrePlacementDate")]
		public SearchDateRange PrePlacementDate
		{ get; set; }

		[DataMember(Name = "PlacementDateRange")]
		public SearchDateRange PlacementDateRange
		{ get; set; }

		/// <summary>
		/// Null and SearchValueType.None both mean no filter here: the matching ShouldSerialize
		/// method returns false for either.
		/// </summary>
		[DataMember(Name = "LiveJobs")]
		public SearchValueType? LiveJobs
		{ get; set; }

		[DataMember(Name = "LiveOffers")]
		public SearchValueType? LiveOffers
		{ get; set; }

		[DataMember(Name = "LiveSubmitted")]
		public SearchValueType? LiveSubmitted
		{ get; set; }

		[DataMember(Name = "LiveMarketed")]
		public SearchValueType? LiveMarketed
		{ get; set; }

		[DataMember(Name = "LivePrePlacement")]
		public SearchValueType? LivePrePlacement
		{ get; set; }

		[DataMember(Name = "LivePlacement")]
		public SearchValueType? LivePlacement
		{ get; set; }

		[DataMember(Name = "LiveInterview")]
		public SearchValueType? LiveInterview
		{ get; set; }

		[DataMember(Name = "LapsedContact")]
		public SearchValueType? LapsedContact
		{ get; set; }

		[DataMember(Name = "ExclusionMailShot")]
		public SearchValueType? ExclusionMailShot
		{ get; set; }

		[DataMember(Name = "ExclusionEmail")]
		public SearchValueType? ExclusionEmail
		{ get; set; }

		[DataMember(Name = "ExclusionSms")]
		public SearchValueType? ExclusionSms
		{ get; set; }

		/// <summary>
		/// For these flags, false is both the default and the "not requested" state, so only true
		/// values are serialized.
		/// </summary>
		[DataMember(Name = "CheckPreviousNames")]
		public bool CheckPreviousNames
		{ get; set; }

		[DataMember(Name = "Profile")]
		public TextSearchOptionString Profile
		{ get; set; }

		[DataMember(Name = "OurCurrentPlacement")]
		public bool OurCurrentPlacement
		{ get; set; }

		[DataMember(Name = "OurPreviousPlacement")]
		public bool OurPreviousPlacement
		{ get; set; }

		[DataMember(Name = "ExternalCurrentPlacement")]
		public bool ExternalCurrentPlacement
		{ get; set; }

		[DataMember(Name = "ExternalPreviousPlacement")]
		public bool ExternalPreviousPlacement
		{ get; set; }

		/// <summary>
		/// Only a positive id counts as a filter; null, 0 or a negative id is not serialized.
		/// </summary>
		[DataMember(Name = "CompanyId")]
		public int? CompanyId
		{ get; set; }

        [DataMember(Name = "Registration")]
        public CompanyRegistrationTypeSearchParameter Registration
        { get; set; }

        [DataMember(Name = "ContactTypes")]
        public ContactTypeSearchParameters ContactTypes
        { get; set; }

        [DataMember(Name = "EndedDateRange")]
        public SearchDateRange EndedDateRange
        { get; set; }

        #region should serialize methods
        /// <summary>
        /// These methods follow the ShouldSerialize{Property} naming pattern, which serializers
        /// that honour it use to skip a member when the method returns false. ContactTypes and
        /// Registration are judged by their HasValue, not by a ShouldSerialize of their own.
        /// </summary>
        public bool ShouldSerializeContactTypes()
        {
            return ContactTypes != null && ContactTypes.HasValue;
        }
        public bool ShouldSerializeRegistration()
        {
            return Registration != null && Registration.HasValue;
        }

        /// <summary>
        /// The text, list and most date members delegate to the sub-object's own ShouldSerialize,
        /// after a null guard for instances built without the constructor.
        /// </summary>
        public bool ShouldSerializeName()
		{
			return Name != null && Name.ShouldSerialize();
		}
		
		public bool ShouldSerializeContactLevels()
		{
			return ContactLevels != null && ContactLevels.ShouldSerialize();
		}
		
		public bool ShouldSerializeAlert()
		{
			return Alert != null && Alert.ShouldSerialize();
		}
		
		public bool ShouldSerializeProfile()
		{
			return Profile != null && Profile.ShouldSerialize();
		}
		
		public bool ShouldSerializeContactTypeList()
		{
			return ContactTypeList != null && ContactTypeList.ShouldSerialize();
		}
		
		public bool ShouldSerializePrePlacementDate()
		{
			return PrePlacementDate != null && PrePlacementDate.ShouldSerialize();
		}
		
		public bool ShouldSerializePlacementDateRange()
		{
			return PlacementDateRange != null && PlacementDateRange.ShouldSerialize();
		}
		
		/// <summary>
		/// EndedDateRange uses HasValue, whereas PrePlacementDate and PlacementDateRange above use
		/// ShouldSerialize(), so the two date checks are not interchangeable.
		/// </summary>
		public bool ShouldSerializeEndedDateRange()
		{
            return EndedDateRange != null && EndedDateRange.HasValue;
        }
		
		public bool ShouldSerializeCompanyId()
		{
			// The null check comes first, then the lifted comparison. CompanyId = 0 gives false,
			// CompanyId = 42 gives true.
			return CompanyId != null && CompanyId > 0;
		}
		
		public bool ShouldSerializeLiveJobs()
		{
			// The same pattern repeats for every SearchValueType? member: LiveJobs = null or
			// SearchValueType.None gives false, and any other value gives true.
			return LiveJobs != null && LiveJobs != SearchValueType.None;
		}
		
		public bool ShouldSerializeLiveOffers()
		{
			return LiveOffers != null && LiveOffers != SearchValueType.None;
		}
		
		public bool ShouldSerializeLiveSubmitted()
		{
			return LiveSubmitted != null && LiveSubmitted != SearchValueType.None;
		}
		
		public bool ShouldSerializeLiveMarketed()
		{
			return LiveMarketed != null && LiveMarketed != SearchValueType.None;
		}
		
		public bool ShouldSerializeLivePrePlacement()
		{
			return LivePrePlacement != null && LivePrePlacement != SearchValueType.None;
		}
		
		public bool ShouldSerializeLivePlacement()
		{
			return LivePlacement != null && LivePlacement != SearchValueType.None;
		}
		
		public bool ShouldSerializeLiveInterview()
		{
			return LiveInterview != null && LiveInterview != SearchValueType.None;
		}
		
		public bool ShouldSerializeLapsedContact()
		{
			return LapsedContact != null && LapsedContact != SearchValueType.None;
		}
		
		public bool ShouldSerializeExclusionMailShot()
		{
			return ExclusionMailShot != null && ExclusionMailShot != SearchValueType.None;
		}
		
		public bool ShouldSerializeExclusionEmail()
		{
			return ExclusionEmail != null && ExclusionEmail != SearchValueType.None;
		}
		
		public bool ShouldSerializeExclusionSms()
		{
			return ExclusionSms != null && ExclusionSms != SearchValueType.None;
		}
		
		public bool ShouldSerializeCheckPreviousNames()
		{
			// Returning the flag itself means a false flag is left out, and it reads back as the
			// bool default, false.
			return CheckPreviousNames;
		}
		
		public bool ShouldSerializeOurCurrentPlacement()
		{
			return OurCurrentPlacement;
		}
		
		public bool ShouldSerializeOurPreviousPlacement()
		{
			return OurPreviousPlacement;
		}
		
		public bool ShouldSerializeExternalCurrentPlacement()
		{
			return ExternalCurrentPlacement;
		}
		
		public bool ShouldSerializeExternalPreviousPlacement()
		{
			return ExternalPreviousPlacement;
		}
		#endregion
		
		#region Interface Implementations
		/// <summary>
		/// The explicit implementations below give interface callers the same storage as the public
		/// properties, so a value set through either path is seen through both.
		/// </summary>
		bool ICompanyContactSearchParametersShared.CheckPreviousNames
		{
			get
			{
				return CheckPreviousNames;
			}
			set
			{
				CheckPreviousNames = value;
			}
		}

		ITextSearchOptionString IContactSearchParameters.Name
		{
			get
			{
				return Name;
			}
			set
			{
				// The setter casts to the concrete type. Passing another implementation of
				// ITextSearchOptionString throws InvalidCastException, while null passes the cast
				// and is then handled by the null guard in ShouldSerializeName.
				Name = (TextSearchOptionString)value;
			}
		}

		ISearchListOption IContactSearchParameters.ContactTypeList
		{
			get
			{
				return ContactTypeList;
			}
			set
			{
				ContactTypeList = (SearchListOption)value;
			}
		}

        /// <summary>
        /// Value-type members such as the SearchValueType? filters, the flags and CompanyId forward
        /// unchanged, so they need no cast.
        /// </summary>
        SearchValueType? ICompanyContactSearchParametersShared.LiveJobs
        {
            get
            {
                return LiveJobs;
            }
            set
            {
                LiveJobs = value;
            }
        }

        SearchValueType? ICompanyContactSearchParametersShared.LiveOffers
        {
            get
            {
                return LiveOffers;
            }
            set
            {
                LiveOffers = value;
            }
        }

        SearchValueType? ICompanyContactSearchParametersShared.LiveSubmitted
        {
            get
            {
                return LiveSubmitted;
            }
            set
            {
                LiveSubmitted = value;
            }
        }

        SearchValueType? ICompanyContactSearchParametersShared.LiveMarketed
        {
            get
            {
                return LiveMarketed;
            }
            set
            {
                LiveMarketed = value;
            }
        }

        SearchValueType? ICompanyContactSearchParametersShared.LivePrePlacement
        {
            get
            {
                return LivePrePlacement;
            }
            set
            {
                LivePrePlacement = value;
            }
        }

        SearchValueType? ICompanyContactSearchParametersShared.LivePlacement
        {
            get
            {
                return LivePlacement;
            }
            set
            {
                LivePlacement = value;
            }
        }

        SearchValueType? ICompanyContactSearchParametersShared.LiveInterview
        {
            get
            {
                return LiveInterview;
            }
            set
            {
                LiveInterview = value;
            }
        }

		SearchValueType? IContactSearchParameters.LapsedContact
		{
			get
			{
				return LapsedContact;
			}
			set
			{
				LapsedContact = value;
			}
		}

		ITextSearchOptionString IContactSearchParameters.Alert
		{
			get
			{
				return Alert;
			}
			set
			{
				Alert = (TextSearchOptionString)value;
			}
		}

		ITextSearchOptionString IContactSearchParameters.Profile
		{
			get
			{
				return Profile;
			}
			set
			{
				Profile = (TextSearchOptionString)value;
			}
		}

		/// <summary>
		/// The interface name PrePlacementDateRange maps to the property PrePlacementDate, whose
		/// DataMember name is "PrePlacementDate".
		/// </summary>
		ISearchDateRange ICompanyContactSearchParametersShared.PrePlacementDateRange
		{
			get
			{
				return PrePlacementDate;
			}
			set
			{
				PrePlacementDate = (SearchDateRange)value;
			}
		}

		ISearchDateRange ICompanyContactSearchParametersShared.PlacementDateRange
		{
			get
			{
				return PlacementDateRange;
			}
			set
			{
				PlacementDateRange = (SearchDateRange)value;
			}
		}

		ICompanyRegistrationTypeSearchParameter ICompanyContactSearchParametersShared.Registration
		{
			get
			{
				return Registration;
			}
			set
			{
				// As with the other sub-objects, only a CompanyRegistrationTypeSearchParameter or
				// null is accepted; any other interface implementation fails the cast.
				Registration = (CompanyRegistrationTypeSearchParameter)value;
			}
		}

		bool IContactSearchParameters.OurCurrentPlacement
		{
			get
			{
				return OurCurrentPlacement;
			}
			set
			{
				OurCurrentPlacement = value;
			}
		}

		bool IContactSearchParameters.OurPreviousPlacement
		{
			get
			{
				return OurPreviousPlacement;
			}
			set
			{
				OurPreviousPlacement = value;
			}
		}

		bool IContactSearchParameters.ExternalCurrentPlacement
		{
			get
			{
				return ExternalCurrentPlacement;
			}
			set
			{
				ExternalCurrentPlacement = value;
			}
		}

		bool IContactSearchParameters.ExternalPreviousPlacement
		{
			get
			{
				return ExternalPreviousPlacement;
			}
			set
			{
				ExternalPreviousPlacement = value;
			}
		}

        SearchValueType? IContactSearchParameters.ExclusionMailShot
        {
            get
            {
                return ExclusionMailShot;
            }
            set
            {
                ExclusionMailShot = value;
            }
        }

        SearchValueType? IContactSearchParameters.ExclusionEmail
        {
            get
            {
                return ExclusionEmail;
            }
            set
            {
                ExclusionEmail = value;
            }
        }

        SearchValueType? IContactSearchParameters.ExclusionSms
        {
            get
            {
                return ExclusionSms;
            }
            set
            {
                ExclusionSms = value;
            }
        }

        int? IContactSearchParameters.CompanyId
        {
            get
            {
                return CompanyId;
            }
            set
            {
                CompanyId = value;
            }
        }
        #endregion

        ITextSearchOptionString IContactSearchParameters.ContactLevels
        {
            get
            {
                return ContactLevels;
            }
            set
            {
                ContactLevels = (TextSearchOptionString)value;
            }
        }

        IContactTypeSearchParameters IContactSearchParameters.ContactTypes
        {
            get
            {
                return ContactTypes;
            }
            set
            {
                ContactTypes = (ContactTypeSearchParameters)value;
            }
        }

        ISearchDateRange IContactSearchParameters.EndedDateRange
        {
            get
            {
                return EndedDateRange;
            }
            set
            {
                EndedDateRange = (SearchDateRange)value;
            }
        }

        /// <summary>
        /// Adds no checks of its own, so validity is decided entirely by the base class.
        /// </summary>
        protected override bool CheckCriteriaValid()
        {
            return base.CheckCriteriaValid();
        }
        protected override bool HasSearchCriteria()
        {
            // Only Registration, Name, ContactTypes, Department, EndedDateRange and
            // PlacementDateRange are consulted. Setting, for example, only LiveJobs or CompanyId
            // leaves this false. Every one of the six is dereferenced without a null check; the
            // constructor creates five of them, and Department comes from the base.
            return Registration.HasValue || Name.HasValue || ContactTypes.HasValue || Department.HasValue || EndedDateRange.HasValue || PlacementDateRange.HasValue;
        }
    }
}
