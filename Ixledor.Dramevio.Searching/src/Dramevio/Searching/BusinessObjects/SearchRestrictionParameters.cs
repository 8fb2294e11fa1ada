using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	/// <summary>
	/// Search Restriction Param
	/// </summary>
	[DataContract]
	public class SearchRestrictionParameters : BaseSearchNotifyParameter, ISearchRestrictionParameters
	{
		private int? _companyId;
		private int? _contactId;
		private bool? _isRestrictedFromCompanyContact;
		private bool? _isRestrictedFromRecruitment;

		/// <summary>
		/// Constructor
		/// </summary>
		public SearchRestrictionParameters()
		{
			CompanyId = null;
			ContactId = null;
			IsRestrictedFromRecruitment = null;
			IsRestrictedFromCompanyContact = null;

			// These three properties raise no change notice. HasLiveInterview and
			// HasLiveCvSubmission also start as null, by default.
			IsWithinRebatePeriod = null;
			IsWithinGracePeriod = null;
			HasLiveJobOffer = null;
		}

		/// <summary>
		/// Gets or sets the company id, this property is setting mandatory
		/// </summary>
		[DataMember(Name = "CompanyId")]
		public int? CompanyId
		{
			get { return _companyId; }
			set
			{
				_companyId = value;
				OnPropertyChanged("CompanyId");
			}
		}

		/// <summary>
		/// Gets or sets the contact id, this property is setting mandatory
		/// </summary>
		[DataMember(Name = "ContactId")]
		public int? ContactId
		{
			get { return _contactId; }
			set
			{
				_contactId = value;
				OnPropertyChanged("ContactId");
			}
		}

		/// <summary>
		/// Gets or sets the status of the is restricted from recruitment.
		/// </summary>
		[DataMember(Name = "IsRestrictedFromRecruitment")]
		public bool? IsRestrictedFromRecruitment
		{
			get { return _isRestrictedFromRecruitment; }
			set
			{
				_isRestrictedFromRecruitment = value;
				OnPropertyChanged("IsRestrictedFromRecruitment");
			}
		}

		/// <summary>
		/// Gets or sets status of the is restricted from company contact.
		/// </summary>
		[DataMember(Name = "IsRestrictedFromCompanyContact")]
		public bool? IsRestrictedFromCompanyContact
		{
			get { return _isRestrictedFromCompanyContact; }
			set
			{
				_isRestrictedFromCompanyContact = value;
				OnPropertyChanged("IsRestrictedFromCompanyContact");
			}
		}

		/// <summary>
		/// Gets or sets status of the Is Within Rebate Period.
		/// </summary>
		[DataMember(Name = "IsWithinRebatePeriod")]
		public bool? IsWithinRebatePeriod { get; set; }

		/// <summary>
		/// Gets or sets status of the Is Within Grace Period.
		/// </summary>
		[DataMember(Name = "IsWithinGracePeriod")]
		public bool? IsWithinGracePeriod { get; set; }

		/// <summary>
		/// Gets or sets status of the HasLiveJobOffer.
		/// </summary>
		[DataMember(Name = "HasLiveJobOffer")]
		public bool? HasLiveJobOffer { get; set; }

		/// <summary>
		/// Gets or sets status of the HasLiveInterview.
		/// </summary>
		[DataMember(Name = "HasLiveInterview")]
		public bool? HasLiveInterview { get; set; }

		/// <summary>
		/// Gets or sets status of the HasLiveCvSubmission.
		/// </summary>
		[DataMember(Name = "HasLiveCvSubmission")]
		public bool? HasLiveCvSubmission { get; set; }

		/// <summary>
		/// Returns true if any of the values on the params isn't null.
		/// </summary>
		public bool HasValue
		{
			get
			{
				// ContactId is not checked, so a contact without a company does not count as a
				// value.
				return CompanyId != null || IsRestrictedFromRecruitment != null ||
					IsRestrictedFromCompanyContact != null || IsWithinRebatePeriod != null ||
					IsWithinGracePeriod != null || HasLiveJobOffer != null || HasLiveInterview != null || 
					HasLiveCvSubmission != null;
			}
		}

		/// <summary>
		/// Gets search param CompanyId.
		/// </summary>
		public int? SearchCompanyId
		{
			// The company filters the search only when the company-contact restriction is set to
			// either true or false.
			get { return IsRestrictedFromCompanyContact != null ? CompanyId : null; }
		}

		/// <summary>
		/// Gets search param ContactId.
		/// </summary>
		public int? SearchContactId
		{
			// The contact applies only when both the restriction flag and a company are present.
			get { return IsRestrictedFromCompanyContact != null && CompanyId != null ? ContactId : null; }
		}

		/// <summary>
		/// Gets search param IsRestrictedFromCompanyContact.
		/// </summary>
		public bool? SearchIsRestrictedFromCompanyContact
		{
			get { return IsRestrictedFromCompanyContact; }
		}

		/// <summary>
		/// Method Should Serialize CompanyId.
		/// </summary>
		/// <returns>The flag whether or not add the CompanyId to the string.</returns>
		public bool ShouldSerializeCompanyId()
		{
            // Zero or negative ids are left out of the serialized data.
            return CompanyId != null && CompanyId > 0;
		}

		/// <summary>
		/// Method Should Serialize ContactId.
		/// </summary>
		/// <returns>The flag whether or not add the ContactId to the string.</returns>
		public bool ShouldSerializeContactId()
		{
			return ContactId != null && ContactId > 0;
		}

		/// <summary>
		/// Method Should Serialize IsRestrictedFromRecruitment.
		/// </summary>
		/// <returns>The flag whether or not add the IsRestrictedFromRecruitment to the string.</returns>
		public bool ShouldSerializeIsRestrictedFromRecruitment()
		{
			// False is written like true; only null is left out, which keeps all three states.
			return IsRestrictedFromRecruitment != null;
		}

		/// <summary>
		/// Method Should Serialize IsRestrictedFromCompanyContact.
		/// </summary>
		/// <returns>The flag whether or not add the IsRestrictedFromCompanyContact to the string.</returns>
		public bool ShouldSerializeIsRestrictedFromCompanyContact()
		{
			return IsRestrictedFromCompanyContact != null;
		}

		/// <summary>
		/// Method Should Serialize IsWithinRebatePeriod.
		/// </summary>
		/// <returns>The flag whether or not add the IsWithinRebatePeriod to the string.</returns>
		public bool ShouldSerializeIsWithinRebatePeriod()
		{
			return IsWithinRebatePeriod != null;
		}

		/// <summary>
		/// Method Should Serialize IsWithinGracePeriod.
		/// </summary>
		/// <returns>The flag whether or not add the IsWithinGracePeriod to the string.</returns>
		public bool ShouldSerializeIsWithinGracePeriod()
		{
			return IsWithinGracePeriod != null;
		}

		/// <summary>
		/// Method Should Serialize HasLiveJobOffer.
		/// </summary>
		/// <returns>The flag whether or not add the HasLiveJobOffer to the string.</returns>
		public bool ShouldSerializeHasLiveJobOffer()
		{
			return HasLiveJobOffer != null;
		}

		/// <summary>
		/// Method Should Serialize HasLiveInterview.
		/// </summary>
		/// <returns>The flag whether or not add the HasLiveInterview to the string.</returns>
		public bool ShouldSerializeHasLiveInterview()
		{
			return HasLiveInterview != null;
		}

		/// <summary>
		/// Method Should Serialize HasLiveCvSubmission.
		/// </summary>
		/// <returns>The flag whether or not add the HasLiveCvSubmission to the string.</returns>
		public bool ShouldSerializeHasLiveCvSubmission()
		{
			return HasLiveCvSubmission != null;
		}
	}
}
