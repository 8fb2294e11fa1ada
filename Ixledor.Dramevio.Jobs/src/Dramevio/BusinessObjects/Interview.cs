/*
 * Holds the data for one interview stage of a candidate submission, built on SubmissionShared,
 * with the constructor marking the record as interview level. Most members are plain values that
 * callers fill. Read-only properties derive display values from them: full names through
 * PersonNameHelper, flags from the warning and restriction counts, reminder presence from the two
 * reminder ids, and interviewer summaries from the Interviewers list. Whether the record is
 * superseded depends only on IsLatestInterview, which callers set along with
 * HighestInterviewNumber. Most interviewer-derived properties treat a null Interviewers list as
 * empty.
 */
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Notifications.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>
	/// Represents an Interview.
	/// </summary>
	[DataContract]
	public sealed class Interview : SubmissionShared, IInterview
	{
		public Interview ()
		{
			// Sets the submission level so the shared submission logic treats this record as an
			// interview.
			ThisSubmissionLevel = PersonSubmissionLevelRecordType.Interview;
			// Numbering starts at 1 and stays there unless a caller assigns another round number.
			InterviewNumber = 1;
		}

		public DateTime? InterviewDateTime
		{
			get;
			set;
		}

		public string Notes
		{
			get;
			set;
		}

		public int? ArrangedUserId
		{
			get;
			set;
		}

		public DateTime? ArrangedDateTime
		{
			get;
			set;
		}

		public DateTime? SmsSendDateTime
		{
			get;
			set;
		}

		public string Location
		{
			get;
			set;
		}

		public int? BeforeReminderId
		{
			get;
			set;
		}

		public DateTime? BeforeReminderDateTime
		{
			get;
			set;
		}

		public int? AfterReminderId
		{
			get;
			set;
		}

		public DateTime? AfterReminderDateTime
		{
			get;
			set;
		}

		public string ContactPreparation
		{
			get;
			set;
		}

		public string ApplicantPreparation
		{
			get;
			set;
		}

		public int? TypeListItemId
		{
			get;
			set;
		}

		public ReminderOption ReminderOptionBefore
		{
			get;
			set;
		}

		public ReminderOption ReminderOptionAfter
		{
			get;
			set;
		}

		public int AddressLinkId
		{
			get;
			set;
		}

		public int? InterviewTimeSlotId
		{
			get;
			set;
		}

		public int InterviewNumber
		{
			get;
			set;
		}

		public int AddressId
		{
			get;
			set;
		}

		public string Address
		{
			get;
			set;
		}

		public string PostCode
		{
			get;
			set;
		}

		public int? GeoLocationId
		{
			get;
			set;
		}

		public string CompanyContactTitle
		{
			get;
			set;
		}

		public string CompanyContactFirstName
		{
			get;
			set;
		}

		public string CompanyContactMiddleName
		{
			get;
			set;
		}

		public string CompanyContactLastName
		{
			get;
			set;
		}

		public string CompanyContactJobTitle
		{
			get;
			set;
		}

		public string JobReference
		{
			get;
			set;
		}

		public string TypeName
		{
			get;
			set;
		}

		public int TypeColour
		{
			get;
			set;
		}

		public DateTime CvSubmittedDateTime
		{
			get;
			set;
		}

		public string CvSubmissionNotes
		{
			get;
			set;
		}

		public decimal? Payment
		{
			get;
			set;
		}

		public ChargePaymentInterval? PaymentInterval
		{
			get;
			set;
		}

		public DateTime OfferedDate
		{
			get;
			set;
		}

		public DateTime RejectedDate
		{
			get;
			set;
		}

		public int InterviewerCount
		{
			get;
			set;
		}

		public int WarningCount
		{
			get;
			set;
		}

		public int RestrictionCount
		{
			get;
			set;
		}

		public bool RestrictionsExist
		{
			get
			{
				// Depends only on the count, so it reads false until RestrictionCount is filled,
				// and also for zero or negative counts.
				return RestrictionCount > 0;
			}
		}

		public string ArrangedUserFirstName
		{
			get;
			set;
		}

		public string ArrangedUserLastName
		{
			get;
			set;
		}

		public string CompanyContactDefaultEmail
		{
			get;
			set;
		}

		public string CompanyContactDefaultTelephone
		{
			get;
			set;
		}

		public string DefaultEmail
		{
			get;
			set;
		}

		public string DefaultTelephone
		{
			get;
			set;
		}

		public int? CompanyContactStatusListItemId
		{
			get;
			set;
		}

		public string CompanyContactStatusName
		{
			get;
			set;
		}

		public int? CompanyContactStatusColour
		{
			get;
			set;
		}

		public int? JobStatusListItemId
		{
			get;
			set;
		}

		public string JobStatusName
		{
			get;
			set;
		}

		public int? JobStatusColour
		{
			get;
			set;
		}

		public int? PersonStatusListItemId
		{
			get;
			set;
		}

		public string PersonStatusName
		{
			get;
			set;
		}

		public string PersonFullName
		{
			get
			{
				return PersonNameHelper.FullName ( PersonFirstName , PersonLastName );
			}
		}


		public string CompanyContactFullName
		{
			get
			{
				return PersonNameHelper.FullName ( CompanyContactFirstName , CompanyContactLastName );
			}
		}

		public List<ICompanyContact> Interviewers
		{
			get;
			set;
		}

		public bool PreparationNotesExist
		{
			get
			{
				// True when either preparation text is non-empty, and text made only of whitespace
				// counts as present.
				return !string.IsNullOrEmpty ( ApplicantPreparation ) || !string.IsNullOrEmpty ( ContactPreparation );
			}
		}

		public bool HasApplicantFeedback
		{
			get;
			set;
		}

		public bool HasContactFeedback
		{
			get;
			set;
		}

		public bool WarningsExist
		{
			get
			{
				return WarningCount > 0;
			}
		}

		public string ArrangedUserFullName
		{
			get
			{
				return PersonNameHelper.FullName ( ArrangedUserFirstName , ArrangedUserLastName );
			}
		}

		public bool HasReminder
		{
			get
			{
				// True when either reminder id is set, whatever the ReminderOption values are.
				return AfterReminderId != null || BeforeReminderId != null;
			}
		}

		public bool IsLatestInterview
		{
			get;
			set;
		}

		public int HighestInterviewNumber
		{
			get;
			set;
		}

		public int MaskedStatus
		{
			get;
			set;
		}

		public int TotalRows
		{
			get;
			set;
		}

		public bool IsCurrent
		{
			get
			{
				// Compares the shared current-level id with this record's level id, and both come
				// from SubmissionShared.
				return CurrentPersonSubmissionLevelId == PersonSubmissionLevelId;
			}
		}

		public string FirstInterviewerName
		{
			get
			{
				// Gives a name only when there is exactly one interviewer. It returns null for a
				// null list, an empty list or several interviewers.
				return Interviewers?.Count == 1 ? PersonNameHelper.FullName ( Interviewers[ 0 ].FirstName , Interviewers[ 0 ].LastName ) : null;
			}
		}

		public int NumberOfInterviewers
		{
			get
			{
				return Interviewers?.Count ?? 0;
			}
		}

		public bool HasMultipleInterviewers
		{
			get
			{
				return NumberOfInterviewers > 1;
			}
		}

		public string InterviewersList
		{
			get
			{
				// Joins the interviewers' full names with Environment.NewLine, for example two
				// interviewers give two lines. A separator goes in only once the text so far is
				// non-empty, so an empty first name adds no leading blank line. A null list
				// returns null, and so does an empty list, because the loop never assigns.
				if ( Interviewers != null )
				{
					string returnValue = null;

					foreach ( ICompanyContact item in Interviewers )
					{
						if ( !string.IsNullOrEmpty ( returnValue ) )
						{
							returnValue += Environment.NewLine;
						}

						returnValue += PersonNameHelper.FullName ( item.FirstName , item.LastName );
					}

					return returnValue;
				}

				return null;
			}
		}

		public string FullAddress
		{
			get
			{
				// The flattened address gets ", " plus PostCode when both are present. For
				// example, "1 High St, Town" and "AB1 2CD" give "1 High St, Town, AB1 2CD". With
				// no address the result is just the postcode, and with no postcode it is just the
				// flattened address.
				string address = StringHelper.ToSingleLine ( Address , ", " );

				if ( !string.IsNullOrEmpty ( PostCode ) )
				{
					if ( !string.IsNullOrEmpty ( address ) )
					{
						address += ", ";
					}

					address += PostCode;
				}

				return address;
			}
		}

		public int? FirstInterviewerContactId
		{
			get
			{
				// Returns the id of the first listed interviewer, or null when the list is null or
				// empty. Unlike FirstInterviewerName, it ignores how many interviewers follow.
				return Interviewers?.Count > 0 ? Interviewers[ 0 ].Id : default ( int? );
			}
		}

		public int InterviewValidEmailAddressCount
		{
			get
			{
				// A null or empty list gives 0. Otherwise it counts the interviewers whose
				// DefaultEmail passes CommonValidationHelper.IsEmailAddress.
				if ( ( Interviewers?.Count ?? 0 ) == 0 )
				{
					return 0;
				}

				int numberOfValidEmails = 0;

				foreach ( ICompanyContact item in Interviewers )
				{
					if ( CommonValidationHelper.IsEmailAddress ( item.DefaultEmail ) )
					{
						numberOfValidEmails ++;
					}
				}

				return numberOfValidEmails;
			}
		}

		public bool IsDueAndActive
		{
			get
			{
				// True only for an active record whose InterviewDateTime is strictly later than
				// local DateTime.Now. A missing date or a past interview gives false.
				if ( IsActive )
				{
					DateTime? interviewDateTime = InterviewDateTime;
					DateTime now = DateTime.Now;
					return interviewDateTime.HasValue && interviewDateTime.Value > now;
				}
				return false;
			}
		}

		public override bool HasBeenSuperseded
		{
			get
			{
				// Because IsLatestInterview defaults to false, a newly built Interview reports
				// itself as superseded until a caller sets that flag.
				return !IsLatestInterview;
			}
		}

		public List<ICompanyContact> GetFilteredInterviews ( bool withValidEmail )
		{
			// With withValidEmail true, returns the interviewers whose DefaultEmail is valid; with
			// false, nothing is added and the list comes back empty. Interviewers must be non-null
			// here, since it is iterated directly.
			List<ICompanyContact> filteredInterviews = new List<ICompanyContact> ();

			foreach ( ICompanyContact item in Interviewers )
			{
				if ( withValidEmail )
				{
					if ( CommonValidationHelper.IsEmailAddress ( item.DefaultEmail ) )
					{
						filteredInterviews.Add ( item );
					}
				}
			}

			return filteredInterviews;
		}
	}
}
