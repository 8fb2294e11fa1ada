/*
 * Gathers a user's tallies of many record kinds into one object that is filled elsewhere and read
 * as a whole; it computes nothing itself.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>
	/// Every count is a non-nullable int, so an unset count reads as 0 and looks the same as a real
	/// zero; no member rejects negative values.
	/// </summary>
	public class UserDataRecordCounts: CommonBusinessObject, IUserDataRecordCounts
	{
		public int ApplicantGroupCount { get; set; }
		public int CompanyGroupCount { get; set; }
		public int CompanyContactGroupCount { get; set; }
		public int JobGroupCount { get; set; }
		public int PlacementGroupCount { get; set; }
		public int LeadCount { get; set; }
		public int AppointmentCount { get; set; }
		public int ScheduledCallCount { get; set; }
		public int ApplicantFaoCount { get; set; }
		public int ApplicantOwnerCount { get; set; }
		public int CompanyOwnerCount { get; set; }
		public int ContactOwnerCount { get; set; }
		public int JobOwnerCount { get; set; }
		public int PlacementOwnerCount { get; set; }
		public int TaskCount { get; set; }
		public int ReferenceFollowUpCount { get; set; }
		public int SavedSearchCount { get; set; }
		public int ApplicantScanCount { get; set; }
		public int EmailTemplateCount { get; set; }
		public int LetterTemplateCount { get; set; }
		public int JobDescriptionTemplateCount { get; set; }
	}
}
