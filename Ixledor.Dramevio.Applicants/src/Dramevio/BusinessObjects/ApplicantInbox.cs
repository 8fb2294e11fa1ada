/*
 * Represents one applicant inbox entry. Its name data comes either from flat name columns or from
 * a JSON Payload exposed as the Inbox object, and the helper getters pick one of the two sources.
 * It also tracks the processing status, the processing user's name and the linked person ids.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.People;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class ApplicantInbox : CommonBusinessObject, IApplicantInbox
	{
		public int? InboundPersonId { get; set; }
		public int? PersonId { get; set; }
		public string Payload { get; set; }
		public ApplicantInboxStatus Status { get; set; }
		public int? ProcessUserId { get; set; }
		public string Title { get; set; }
		public string FirstName { get; set; }
		public string MiddleName { get; set; }
		public string LastName { get; set; }
		public RecordImage RecordImage { get; set; }
		public IApplicantInboxApplicant Inbox { get; set; }
		public int? StatusColour { get; set; }
		public string ProcessByUserFirstName { get; set; }
		public string ProcessByUserLastName { get; set; }
		public string NotifyUserIds { get; set; }
		public bool ApplyToJobs { get; set; }
		public RegistrationType? RegistrationType { get; set; }
		public int? ContactId { get; set; }

		// Helpers

		public string FullName
		{
			get
			{
				// The flat columns are used when there is no payload or when an inbound person is
				// linked. Otherwise Inbox must be non-null, or reading Inbox.Title throws. The
				// flat branch never includes Title.
				if (Payload == null || InboundPersonId != null)
				{
					return PersonNameHelper.FullName(FirstName, MiddleName, LastName);
				}

				return PersonNameHelper.FullName(Inbox.Title, Inbox.FirstName, Inbox.MiddleName, Inbox.LastName);
			}
		}

		public string FullNameNoTitle
		{
			get
			{
				if (Payload == null || InboundPersonId != null)
				{
					return PersonNameHelper.FullName(FirstName, MiddleName, LastName);
				}

				// Follows the same source rule as FullName, but passes null as the title so only
				// first, middle and last name appear.
				return PersonNameHelper.FullName(null, Inbox.FirstName, Inbox.MiddleName, Inbox.LastName);
			}
		}

		public string ProcessByUserFullName
		{
			get
			{
				return PersonNameHelper.FullName(ProcessByUserFirstName, ProcessByUserLastName);
			}
		}

		public int? CurrentPersonId
		{
			get
			{
				// A linked PersonId wins over InboundPersonId. For example, PersonId null and
				// InboundPersonId 7 gives 7, and PersonId 3 gives 3 whatever the inbound id is.
				return PersonId ?? InboundPersonId;
			}
		}
	}
}
