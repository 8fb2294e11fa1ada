/*
 * Describes one interview time slot for a job: its start and end times, its location, its main
 * interviewing contact and its candidate capacity. AllocatedCount and AdditionalInterviewerCount
 * are plain values that callers fill, and nothing here checks them against NumberOfCandidates.
 * Location details come both as an optional address id and as text fields. The contact's display
 * name is derived from the stored name parts, and the remaining members are plain values inherited
 * alongside CommonBusinessObject.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>
	/// Represents the information regarding a interview time slot.
	/// </summary>
	public class InterviewTimeSlot : CommonBusinessObject, IInterviewTimeSlot
	{
		public int JobId
		{
			get;
			set;
		}

		public string LocationName
		{
			get;
			set;
		}

		public int? LocationAddressId
		{
			get;
			set;
		}

		public int InterviewCompanyContactId
		{
			get;
			set;
		}

		public DateTime DateTimeFrom
		{
			get;
			set;
		}

		public DateTime DateTimeTo
		{
			get;
			set;
		}

		public int NumberOfCandidates
		{
			get;
			set;
		}

		public string LocationAddress
		{
			get;
			set;
		}

		public string LocationPostCode
		{
			get;
			set;
		}

		public string InterviewCompanyContactTitle
		{
			get;
			set;
		}

		public string InterviewCompanyContactFirstName
		{
			get;
			set;
		}

		public string InterviewCompanyContactMiddleName
		{
			get;
			set;
		}

		public string InterviewCompanyContactLastName
		{
			get;
			set;
		}

		public int AllocatedCount
		{
			get;
			set;
		}

		public int AdditionalInterviewerCount
		{
			get;
			set;
		}

		#region EXPOSED PROPERTIES

		public string InterviewCompanyContactName
		{
			get
			{
				// Builds the name from the first and last names only through PersonNameHelper,
				// leaving out the title and middle name.
				return PersonNameHelper.FullName ( InterviewCompanyContactFirstName , InterviewCompanyContactLastName );
			}
		}

		#endregion
	}
}
