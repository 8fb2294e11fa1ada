/*
 * Carries one agency applicant submission as a flat set of settable properties and has no logic of
 * its own. Every value stays at its type default until a caller assigns it. The class extends
 * CommonDataTransferObject, implements IAgencyApplicantSubmissionDto, and is the base that
 * AgencyApplicantSubmissionSelectDto builds on.
 */
#region Using statements

using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

#endregion Using statements


namespace Ixledor.Dramevio.DataTransferObjects
{
	public class AgencyApplicantSubmissionDto : CommonDataTransferObject, IAgencyApplicantSubmissionDto
	{
		#region IAgencyApplicantSubmissionDto Members

		public int AgencyCompanyId {get; set;}

		/// <summary>
		/// Nullable ids such as this one stay null when unset. AgencyCompanyId is a plain int, so
		/// it reads 0 instead.
		/// </summary>
		public int? PreviousAgencyApplicantSubmissionId {get; set;}

		public int? JobId {get; set;}

		public int? AgencyTierDetailId {get; set;}

		public string Title {get; set;}

		public string FirstName {get; set;}

		public string MiddleName {get; set;}

		public string LastName {get; set;}

		public DateTime? NextAvailableDate {get; set;}

		/// <summary>
		/// NoticePeriod is a bare int. NoticeInterval and AvailabilityType are separate byte codes
		/// whose values are not defined in this class, and each reads 0 until set.
		/// </summary>
		public int NoticePeriod {get; set;}

		public byte NoticeInterval {get; set;}

		public byte AvailabilityType {get; set;}

		public decimal? SubmittedRateSalary {get; set;}

		public byte? SubmittedContractRateInterval {get; set;}

		public string Notes {get; set;}

		public int? StatusListItemId {get; set;}

		public int? PersonId {get; set;}

		#endregion IAgencyApplicantSubmissionDto Members

		#region Constructors
		
		public AgencyApplicantSubmissionDto()
		{
		}

		#endregion Constructors
	}
}
