/*
 * Gathers the lookup lists for an interview screen: addresses, contacts, jobs, interviews, time
 * slots, people, and the record links that tie contacts to an interview as interviewers. Lookups
 * search these lists linearly by id. GetBestInterviewContacts picks default interviewers through a
 * fallback chain. GetExcludedInterviewers and GetNewInterviewers compare a chosen list of contact
 * ids with RecordLinkInterviewers, giving the links to drop and the new links to create.
 * RecordLinkInterviewers may be null, but People and Contacts are iterated without null checks, so
 * they must be set before those lookups.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Infrastructure;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Notifications.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>
	/// Represents the data required for displaying/maintaining a interview submission.
	/// </summary>
	public class InterviewData : IInterviewData
	{
		public List<IAddressLink> Addresses
		{
			get;
			set;
		}

		/// <summary>
		/// Used to display and assign interviewers.
		/// </summary>
		public List<ICompanyContact> Contacts
		{
			get;
			set;
		}

		/// <summary>
		/// Contact selections for the interview.
		/// </summary>
		public List<IRecordLink> InterviewContacts { get; set; }

		public List<IRecordLink> RecordLinkInterviewers { get; set; }

		public List<IJob> Jobs { get; set; }

		public List<IInterview> Interviews { get; set; }

		public List<IInterviewTimeSlot> TimeSlots { get; set; }

		public List<ICompanyContact> Interviewees { get; set; }

		public List<IJobPerson> People { get; set; }

		public int? JobId { get; set; }

		public int? PersonId { get; set; }

		public IPersonSubmission Submission { get; set; }

		public IPersonSubmission MarketedSubmission { get; set; }

		public IJob Job
		{
			get
			{
				// Returns null when JobId is null or 0, when Jobs is null or empty, or when no job
				// matches. If ids are duplicated, the first match wins.
				return JobId != null && JobId != 0 && Jobs != null && Jobs.Count > 0 ? Jobs.FirstOrDefault ( i => i.Id == JobId ) : null;
			}
		}

		public List<INotification> Notifications { get; set; }

		public bool HasInterviewContacts
		{
			get
			{
				// A null list gives false through the lifted comparison.
				return RecordLinkInterviewers?.Count > 0;
			}
		}

		#region METHODS

		public ICvMarketingEvent MarketingEvent
		{
			get;
			set;
		}

		public IPerson GetPersonById ( int personId )
		{
			// Copies the id, title and name parts of the first matching IJobPerson into a new
			// IPerson resolved from IoC. Other members keep whatever that instance starts with.
			// Returns null when no one matches.
			foreach ( IJobPerson person in People )
			{
				if ( person.Id == personId )
				{
					IPerson returnValue = IoC.Resolve<IPerson> ();

					returnValue.Id = person.Id;
					returnValue.Title = person.Title;
					returnValue.FirstName = person.FirstName;
					returnValue.MiddleName = person.MiddleName;
					returnValue.LastName = person.LastName;

					return returnValue;
				}
			}

			return null;
		}

		public List<ICompanyContact> GetBestInterviewContacts ( IInterview interview )
		{
			// Each step runs only if the earlier steps found nothing. First come InterviewContacts
			// links of type Option1 targeting Interviews, then the same kind of links targeting
			// Companies. Next comes the job's CompanyContactId if that contact is active in
			// Contacts, and last the job's WorkingForCompanyContactId under the same check. The
			// first two steps add contacts only when interview.IsNew, so an existing interview
			// goes straight to the job contacts. Ids not found in Contacts are dropped, and the
			// result may be empty.
			List<ICompanyContact> contacts = new List<ICompanyContact> ();

			if ( InterviewContacts != null )
			{
				foreach ( IRecordLink item in InterviewContacts )
				{
					if ( interview.IsNew && item.RecordType == RecordLinkRecordType.Option1 && item.TargetTableId == DramevioTableId.Interviews )
					{
						ICompanyContact contact = GetContactById ( item.LinkedRecordId );

						if ( contact != null )
						{
							contacts.Add ( contact );
						}
					}
				}

				if ( contacts.Count == 0 )
				{
					foreach ( IRecordLink item in InterviewContacts )
					{
						if ( interview.IsNew && item.RecordType == RecordLinkRecordType.Option1 && item.TargetTableId == DramevioTableId.Companies )
						{
							ICompanyContact contact = GetContactById ( item.LinkedRecordId );

							if ( contact != null )
							{
								contacts.Add ( contact );
							}
						}
					}
				}
			}

			if ( contacts.Count == 0 && Job != null )
			{
				// Job is read through IJobPlacementShared to reach its contact ids, and the lambda
				// captures this local.
				IJobPlacementShared jobPlacement = Job;
				// A null or zero id fails the lifted "> 0" test. A contact missing from Contacts
				// yields a null IsActive, which does not equal true, so that step is skipped.
				if ( jobPlacement?.CompanyContactId > 0 && Contacts.FirstOrDefault ( i => i.Id == jobPlacement.CompanyContactId )?.IsActive == true )
				{
					ICompanyContact companyContact = GetContactById ( jobPlacement.CompanyContactId.Value );

					if ( companyContact != null )
					{
						contacts.Add ( companyContact );
					}
				}

				if ( contacts.Count == 0 )
				{
					jobPlacement = Job;
					if ( jobPlacement?.WorkingForCompanyContactId > 0 && Contacts.FirstOrDefault ( i => i.Id == jobPlacement.WorkingForCompanyContactId )?.IsActive == true )
					{
						ICompanyContact workingForCompanyContact = GetContactById ( jobPlacement.WorkingForCompanyContactId.Value );

						if ( workingForCompanyContact != null )
						{
							contacts.Add ( workingForCompanyContact );
						}
					}
				}
			}

			return contacts;
		}

		public ICompanyContact GetContactById ( int contactId )
		{
			// Returns the first contact with the id, or null. Contacts must be non-null.
			foreach ( ICompanyContact contact in Contacts )
			{
				if ( contact.Id == contactId )
				{
					return contact;
				}
			}

			return null;
		}

		public bool IsInterviewer ( int contactId )
		{
			return GetInterviewerLinkByContactId ( contactId ) != null;
		}

		public List<IRecordLink> GetExcludedInterviewers ( List<int> interviewContactIdList )
		{
			// Returns the existing interviewer links whose LinkedRecordId is not in the chosen
			// list. For example, links for 5 and 8 with the list [5] return the link for 8. A null
			// RecordLinkInterviewers gives an empty list, and interviewContactIdList must be
			// non-null.
			List<IRecordLink> list = new List<IRecordLink> ();
			if ( RecordLinkInterviewers == null )
			{
				return list;
			}
			foreach ( IRecordLink recordLinkInterviewer in RecordLinkInterviewers )
			{
				bool flag = false;
				foreach ( int contactId in interviewContactIdList )
				{
					if ( contactId == recordLinkInterviewer.LinkedRecordId )
					{
						flag = true;
						break;
					}
				}
				if ( !flag )
				{
					list.Add ( recordLinkInterviewer );
				}
			}
			return list;
		}

		public List<IRecordLink> GetNewInterviewers ( int interviewId , List<int> interviewContactIdList )
		{
			// For each chosen id that has no interviewer link yet, builds an unsaved non-primary
			// Option1 link from the interview to the contact. For example, an existing link for 5
			// and the list [5, 9] give one link, for 9. A repeated id gives repeated links,
			// because it is checked only against the existing links.
			List<IRecordLink> list = new List<IRecordLink> ();
			foreach ( int contactId in interviewContactIdList )
			{
				if ( !IsInterviewer ( contactId ) )
				{
					IRecordLink recordLink = new RecordLink
					{
						TargetTableId = DramevioTableId.Interviews
						,
						TargetRecordId = interviewId
						,
						LinkedTableId = DramevioTableId.CVPeople
						,
						LinkedRecordId = contactId
						,
						RecordType = RecordLinkRecordType.Option1
						,
						IsPrimary = false
					};
					list.Add ( recordLink );
				}
			}
			return list;
		}

		public IRecordLink GetInterviewerLinkByContactId ( int contactId )
		{
			// Matches on LinkedRecordId alone, whatever the record type.
			if ( RecordLinkInterviewers == null )
			{
				return null;
			}
			foreach ( IRecordLink item in RecordLinkInterviewers )
			{
				if ( item.LinkedRecordId == contactId )
				{
					return item;
				}
			}

			return null;
		}

		#endregion

		#region PRIVATE METHODS

		private List<IRecordLink> GetExcludedRecordLinks ( RecordLinkRecordType recordType, List<int> interviewContactIdList )
		{
			// Keeps only links of the given record type, and compares the chosen ids with
			// TargetRecordId rather than LinkedRecordId. The links whose TargetRecordId is not in
			// the list are returned.
			if ( RecordLinkInterviewers == null || RecordLinkInterviewers.Count == 0 )
			{
				return new List<IRecordLink> ();
			}

			var list = new List<IRecordLink> ();

			foreach ( IRecordLink recordLink in RecordLinkInterviewers )
			{
				if ( recordLink.RecordType == recordType )
				{
					bool isValid = false;

					foreach ( int id in interviewContactIdList )
					{
						if ( id == recordLink.TargetRecordId )
						{
							isValid = true;

							break;
						}
					}

					if ( !isValid )
					{
						list.Add ( recordLink );
					}
				}
			}

			return list;
		}

		private bool ContainsRecordLink(int id, RecordLinkRecordType recordType)
		{
			// True when a link has both this LinkedRecordId and this record type. A null or empty
			// list gives false.
			if ( RecordLinkInterviewers == null || RecordLinkInterviewers.Count == 0 )
			{
				return false;
			}


			foreach ( IRecordLink recordLink in RecordLinkInterviewers )
			{
				if ( recordLink.LinkedRecordId == id && recordLink.RecordType == recordType )
				{
					return true;
				}
			}

			return false;
		}

		#endregion
	}
}
