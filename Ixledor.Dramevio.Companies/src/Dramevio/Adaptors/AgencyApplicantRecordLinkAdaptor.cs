/*
 * Converts agency-applicant link records between three shapes: the select DTO that is read for
 * listing, the business object, and the editable DTO. CreateBusinessObject copies the ten stored
 * key and data fields plus Status, and also the joined display fields such as names, titles and
 * the Has flags. CreateBusinessObjectFromDto and CreateDataTransferObject carry only the ten
 * stored fields and Status. A business object built from a select DTO and passed to
 * CreateDataTransferObject therefore loses its display fields, and one built from an editable DTO
 * leaves them unset.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

using Ixledor.Dramevio.Interfaces.Companies;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;




namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// The type arguments fix the business-object interface, the select DTO that is read in, and
    /// the editable DTO. Each override below maps one direction between them.
    /// </summary>
    public class AgencyApplicantRecordLinkAdaptor: Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IAgencyApplicantRecordLink , IAgencyApplicantRecordLinkSelectDto, IAgencyApplicantRecordLinkDto>
    
    {
        

        /// <summary>
        /// The cast to AgencyApplicantLinkStatus keeps the numeric Status as it is, because C# does
        /// not check the value against the enum's named members.
        /// </summary>
        public override IAgencyApplicantRecordLink CreateBusinessObject (IAgencyApplicantRecordLinkSelectDto item)
        { 
            // The fields from LinkStatusName down to HasActivePlacements exist only on the select
            // DTO, so only this path fills them on the new AgencyApplicantRecordLink.
            return new AgencyApplicantRecordLink 
            { 
                    AgencyCompanyId = item.AgencyCompanyId,
                    PersonId = item.PersonId,
                    JobId = item.JobId,
                    ReceivedDate = item.ReceivedDate,
                    ReleasedDate = item.ReleasedDate,
                    StatusListItemId = item.StatusListItemId,
                    JobFunctionListItemId = item.JobFunctionListItemId,
                    Notes = item.Notes,
                    SuppliedCompanyContactId = item.SuppliedCompanyContactId,
                    AgencyTierDetailId = item.AgencyTierDetailId,
                    LinkStatusName = item.LinkStatusName,
                    CompanyName = item.CompanyName,
                    ContactTitle = item.ContactTitle,
                    ContactFirstName = item.ContactFirstName,
                    ContactMiddleName = item.ContactMiddleName,
                    ContactLastName = item.ContactLastName,
                    PersonTitle = item.PersonTitle,
                    PersonFirstName = item.PersonFirstName,
                    PersonMiddleName = item.PersonMiddleName,
                    PersonLastName = item.PersonLastName,
                    TypeName = item.TypeName,
                    JobTitle = item.JobTitle,
                    PersonStatusName = item.PersonStatusName,
                    Status = (AgencyApplicantLinkStatus)item.Status,
                    HasBeenSubmitted = item.HasBeenSubmitted,
                    HasBeenInterviewed = item.HasBeenInterviewed,
                    HasJobOffers = item.HasJobOffers,
                    HasActivePlacements = item.HasActivePlacements
            };       
        }
        
        /// <summary>
        /// Rebuilds a business object from the editable DTO with the ten stored fields and Status.
        /// Display fields such as CompanyName or PersonLastName keep their defaults.
        /// </summary>
        public override IAgencyApplicantRecordLink CreateBusinessObjectFromDto (IAgencyApplicantRecordLinkDto item)
        { 
            return new AgencyApplicantRecordLink 
            { 
                AgencyCompanyId = item.AgencyCompanyId,
                PersonId = item.PersonId,
                JobId = item.JobId,
                ReceivedDate = item.ReceivedDate,
                ReleasedDate = item.ReleasedDate,
                StatusListItemId = item.StatusListItemId,
                JobFunctionListItemId = item.JobFunctionListItemId,
                Notes = item.Notes,
                SuppliedCompanyContactId = item.SuppliedCompanyContactId,
                AgencyTierDetailId = item.AgencyTierDetailId,
                Status = (AgencyApplicantLinkStatus)item.Status
            };       
        }
    
        /// <summary>
        /// Status goes out as its byte value, which is the reverse of the enum cast used when
        /// reading. A status whose number fits in a byte round-trips unchanged, while every display
        /// field on the business object is left behind.
        /// </summary>
        public override IAgencyApplicantRecordLinkDto CreateDataTransferObject (IAgencyApplicantRecordLink item)
        {
            return new AgencyApplicantRecordLinkDto
            {
                AgencyCompanyId = item.AgencyCompanyId,
                PersonId = item.PersonId,
                JobId = item.JobId,
                ReceivedDate = item.ReceivedDate,
                ReleasedDate = item.ReleasedDate,
                StatusListItemId = item.StatusListItemId,
                JobFunctionListItemId = item.JobFunctionListItemId,
                Notes = item.Notes,
                SuppliedCompanyContactId = item.SuppliedCompanyContactId,
                AgencyTierDetailId = item.AgencyTierDetailId,
                Status = (byte)item.Status
            };
        }
    }
    
}
