/*
 * Extends AgencyApplicantSubmissionDto with status, company, person, tier and job function
 * details, so one object carries the submission fields together with names that go with its ids.
 * It only adds settable auto-properties.
 */
#region Using statements

using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

#endregion Using statements


namespace Ixledor.Dramevio.DataTransferObjects
{
	public class AgencyApplicantSubmissionSelectDto : AgencyApplicantSubmissionDto, IAgencyApplicantSubmissionSelectDto
	{
		#region IAgencyApplicantSubmissionSelectDto Members

		public string StatusName {get; set;}

		public string CompanyName {get; set;}

		public string PersonFirstName {get; set;}

		public string PersonLastName {get; set;}

		/// <summary>
		/// TierLevel is nullable here, while AgencyTierDetailDto.TierLevel is a plain byte, so a
		/// missing tier reads null rather than 0.
		/// </summary>
		public byte? TierLevel {get; set;}

		public int? JobFunctionListItemId {get; set;}

		public string JobFunctionName {get; set;}

		#endregion IAgencyApplicantSubmissionSelectDto Members

		#region Constructors
		
		public AgencyApplicantSubmissionSelectDto()
		{
		}

		#endregion Constructors
	}
}
