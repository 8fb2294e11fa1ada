using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class Feedback : CommonBusinessObject, IFeedback
    {
		/// <summary>
		/// Table id of the calling context at the time the feedback was added
		/// (Only used for determining company notes should be stamped with a company contact)
		/// </summary>
		public DramevioTableId CallingContextTableId { get; set; }

		/// <summary>
		/// Table id for the source table
		/// </summary>
		public DramevioTableId SourceTableId { get; set; }

		/// <summary>
		/// Record id for the source table
		/// </summary>
		public int SourceRecordId { get; set; }

		/// <summary>
		/// Identifies the company contact that should be used for applicant feedback
		/// </summary>
		public int? FeedbackCompanyContactId { get; set; }

		/// <summary>
		/// Identifies the default contact to use if no other contact is associated
		/// </summary>
		public int? DefaultContactId { get; set; }

		/// <summary>
		/// Rating that the contact gave out of 5
		/// </summary>
		public decimal? ContactFeedbackRating { get; set; }

		/// <summary>
		/// Rating that the applicant gave out of 5
		/// </summary>
		public decimal? ApplicantFeedbackRating { get; set; }

		/// <summary>
		/// Feedback from the applicant
		/// </summary>
		public string ApplicantFeedback { get; set; }

		/// <summary>
		/// Feedback from the contact
		/// </summary>
		public string ContactFeedback { get; set; }
		
		/// <summary>
		/// Table id of the record associated with the feedback
		/// </summary>
		public DramevioTableId TableId { get; set; }

		/// <summary>
		/// Record id of the record associated with the feedback
		/// </summary>
		public int? RecordId { get; set; }

		/// <summary>
		/// Job title for the feedback
		/// </summary>
		public string JobTitle { get; set; }

		/// <summary>
		/// Company name for the feedback
		/// </summary>
		public string CompanyName { get; set; }

		/// <summary>
		/// Contact title
		/// </summary>
		public string ContactTitle { get; set; }

		/// <summary>
		/// Contact first name
		/// </summary>
		public string ContactFirstName { get; set; }

		/// <summary>
		/// Contact middle name
		/// </summary>
		public string ContactMiddleName { get; set; }

		/// <summary>
		/// Contact last name
		/// </summary>
		public string ContactLastName { get; set; }

		/// <summary>
		/// Contact Id
		/// </summary>
		public int ContactPersonId { get; set; }

		/// <summary>
		/// Applicant first name
		/// </summary>
		public string ApplicantFirstName { get; set; }

		/// <summary>
		/// Applicant last name
		/// </summary>
		public string ApplicantLastName { get; set; }

		/// <summary>
		/// Applicant Id
		/// </summary>
		public int ApplicantId { get; set; }

		/// <summary>
		/// Image permissions for the applicant record (used to determine if the applicant image should be displayed)
		/// </summary>
		[DataAdaptor(DtoType = typeof(RecordImageDtoConvertible), Prefix = "Applicant")]
		public RecordImagePermissionGroup ApplicantRecordImagePermissionGroup { get; set; }

		/// <summary>
		/// Image permissions for the contact record (used to determine if the contact image should be displayed)
		/// </summary>
		[DataAdaptor(DtoType = typeof(RecordImageDtoConvertible), Prefix = "Contact")]
		public RecordImagePermissionGroup ContactRecordImagePermissionGroup { get; set; }

		/// <summary>
		/// Initials for Applicant name
		/// </summary>
		public string ApplicantInitials => PersonNameHelper.Initials(ApplicantFirstName, ApplicantLastName);

		/// <summary>
		/// Initials for Contact name
		/// </summary>
		public string ContactInitials => PersonNameHelper.Initials(ContactFirstName, ContactLastName);

		/// <summary>
		/// Applicant name displayed as 'first name last name'
		/// </summary>
		public string ApplicantName => PersonNameHelper.FullName(ApplicantFirstName, ApplicantLastName);

		/// <summary>
		/// Contact name displayed as 'first name last name'
		/// </summary>
		public string ContactName => PersonNameHelper.FullName(ContactFirstName, ContactLastName);

		/// <summary>
		/// Indicates if there is any applicant feedback
		/// </summary>
		public bool HasApplicantFeedback
		{
			get
			{
				// A feedback entry with no text still counts when its rating is above zero. A null
				// rating compares as false.
				if (string.IsNullOrEmpty(ApplicantFeedback))
				{
					// A rating of zero or a null rating means there is no feedback.
					return ApplicantFeedbackRating > 0;
				}
					
				return true;
			}
		}

		/// <summary>
		/// Indicates if there is any contact feedback
		/// </summary>
		public bool HasContactFeedback
		{
			get
			{
				// A feedback entry with no text still counts when its rating is above zero. A null
				// rating compares as false.
				if (string.IsNullOrEmpty(ContactFeedback))
				{
					// A rating of zero or a null rating means there is no feedback.
					return ContactFeedbackRating > 0;
				}

				return true;
			}
		}
	}
}
