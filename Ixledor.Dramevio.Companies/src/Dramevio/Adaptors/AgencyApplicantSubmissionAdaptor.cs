/*
 * Converts agency applicant submissions between three shapes: a select row read with joined lookup
 * names, the business object, and the stored DTO. It does this by overriding the three mapping
 * hooks of CommonWorkspaceAdaptor. Reads come in through CreateBusinessObject or
 * CreateBusinessObjectFromDto, and writes go out through CreateDataTransferObject. The methods
 * hold no state and call no other code, so they can run in any order. Each one copies fields one
 * by one, casting the two enum fields and the nullable interval between their stored numeric form
 * and their enum types.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Placements;

using Ixledor.Dramevio.Interfaces.Companies;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;




namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Maps agency applicant submissions. The select row adds StatusName, CompanyName, the person
    /// names, TierLevel and JobFunctionName for display, and these are never written back.
    /// </summary>
    public class AgencyApplicantSubmissionAdaptor: Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IAgencyApplicantSubmission , IAgencyApplicantSubmissionSelectDto, IAgencyApplicantSubmissionDto>
    
    {
        

        /// <summary>
        /// Builds a full submission from a select row, including the joined lookup names.
        /// </summary>
        public override IAgencyApplicantSubmission CreateBusinessObject (IAgencyApplicantSubmissionSelectDto item)
        { 
            // The enum casts check nothing, so a stored number with no named member still converts
            // without an error, giving for example (NoticeType)99. The nullable cast on
            // SubmittedContractRateInterval keeps null as null. FirstName and LastName are copied
            // along with the separate PersonFirstName and PersonLastName, and no person middle
            // name is read from the row.
            return new AgencyApplicantSubmission 
            { 
                    AgencyCompanyId = item.AgencyCompanyId,
                    PreviousAgencyApplicantSubmissionId = item.PreviousAgencyApplicantSubmissionId,
                    JobId = item.JobId,
                    AgencyTierDetailId = item.AgencyTierDetailId,
                    Title = item.Title,
                    FirstName = item.FirstName,
                    MiddleName = item.MiddleName,
                    LastName = item.LastName,
                    NextAvailableDate = item.NextAvailableDate,
                    NoticePeriod = item.NoticePeriod,
                    NoticeInterval = (NoticeType)item.NoticeInterval,
                    AvailabilityType = (AvailabilityType)item.AvailabilityType,
                    SubmittedRateSalary = item.SubmittedRateSalary,
                    SubmittedContractRateInterval = (ChargePaymentInterval?)item.SubmittedContractRateInterval,
                    Notes = item.Notes,
                    StatusListItemId = item.StatusListItemId,
                    PersonId = item.PersonId,
                    StatusName = item.StatusName,
                    CompanyName = item.CompanyName,
                    PersonFirstName = item.PersonFirstName,
                    PersonLastName = item.PersonLastName,
                    TierLevel = item.TierLevel,
                    JobFunctionListItemId = item.JobFunctionListItemId,
                    JobFunctionName = item.JobFunctionName
            };       
        }
        
        /// <summary>
        /// Builds from the plain DTO, so the display-only names and TierLevel stay at their
        /// defaults.
        /// </summary>
        public override IAgencyApplicantSubmission CreateBusinessObjectFromDto (IAgencyApplicantSubmissionDto item)
        { 
            // JobFunctionListItemId is not set here, unlike in CreateBusinessObject, so it stays
            // at its default, and CreateDataTransferObject does not write it either. The seventeen
            // fields set here match those in CreateDataTransferObject one for one, so a DTO turned
            // into an object and back carries the same fields.
            return new AgencyApplicantSubmission 
            { 
                AgencyCompanyId = item.AgencyCompanyId,
                PreviousAgencyApplicantSubmissionId = item.PreviousAgencyApplicantSubmissionId,
                JobId = item.JobId,
                AgencyTierDetailId = item.AgencyTierDetailId,
                Title = item.Title,
                FirstName = item.FirstName,
                MiddleName = item.MiddleName,
                LastName = item.LastName,
                NextAvailableDate = item.NextAvailableDate,
                NoticePeriod = item.NoticePeriod,
                NoticeInterval = (NoticeType)item.NoticeInterval,
                AvailabilityType = (AvailabilityType)item.AvailabilityType,
                SubmittedRateSalary = item.SubmittedRateSalary,
                SubmittedContractRateInterval = (ChargePaymentInterval?)item.SubmittedContractRateInterval,
                Notes = item.Notes,
                StatusListItemId = item.StatusListItemId,
                PersonId = item.PersonId
            };       
        }
    
        /// <summary>
        /// Writes the stored columns only. The enum fields become bytes, and the nullable interval
        /// becomes a nullable byte, so null round-trips as null.
        /// </summary>
        public override IAgencyApplicantSubmissionDto CreateDataTransferObject (IAgencyApplicantSubmission item)
        {
            // In the default unchecked context a byte cast keeps only the low 8 bits, so an enum
            // value of 258 would be stored as 2. The order of the assignments does not matter,
            // because each field is read from the business object on its own.
            return new AgencyApplicantSubmissionDto
            {
                AgencyCompanyId = item.AgencyCompanyId,
                PreviousAgencyApplicantSubmissionId = item.PreviousAgencyApplicantSubmissionId,
                JobId = item.JobId,
                AgencyTierDetailId = item.AgencyTierDetailId,
                Title = item.Title,
                FirstName = item.FirstName,
                MiddleName = item.MiddleName,
                LastName = item.LastName,
                NextAvailableDate = item.NextAvailableDate,
                NoticePeriod = item.NoticePeriod,
                NoticeInterval = (byte)item.NoticeInterval,
                AvailabilityType = (byte)item.AvailabilityType,
                SubmittedRateSalary = item.SubmittedRateSalary,
                SubmittedContractRateInterval = (byte?)item.SubmittedContractRateInterval,
                Notes = item.Notes,
                StatusListItemId = item.StatusListItemId,
                PersonId = item.PersonId
            };
        }
    }
    
}
