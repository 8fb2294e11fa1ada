/*
 * Converts job-to-agency-company links between three shapes: a select DTO read with extra display
 * data, the business object, and a plain DTO. The select-DTO path fills every field, including
 * company name, submission counts and a nested record-image permission group built from flat image
 * columns. The plain-DTO path and its reverse carry only the eight core link fields. A business
 * object that goes out to a DTO and back therefore loses the display data. Each override returns a
 * new object, and no state is shared between calls.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    public class JobAgencyCompanyLinkAdaptor : CommonWorkspaceAdaptor<IJobAgencyCompanyLink, IJobAgencyCompanyLinkSelectDto, IJobAgencyCompanyLinkDto>
    {
        /// <summary>
        /// Builds the full business object from a read row, regrouping the flat image columns into
        /// a RecordImage nested inside a RecordImagePermissionGroup.
        /// </summary>
        public override IJobAgencyCompanyLink CreateBusinessObject(IJobAgencyCompanyLinkSelectDto item)
        {
            return new JobAgencyCompanyLink
            {
                JobId = item.JobId,
                AgencyCompanyId = item.AgencyCompanyId,
                AgencyCompanyContactId = item.AgencyCompanyContactId,
                TierLevel = item.TierLevel,
                Notes = item.Notes,
                CompanyName = item.CompanyName,
                JobSubmissionCount = item.JobSubmissionCount,
                TierSubmissionCount = item.TierSubmissionCount,
                RecordImagePermissionGroup = new RecordImagePermissionGroup
                {
                    RecordImage = new RecordImage
                    {
                        ImageDateTime = item.ImageDateTime,
                        ImageDocumentFileId = item.ImageDocumentFileId,
                        ImageDocumentId = item.ImageDocumentId,
                        ImageRecordId = item.ImageRecordId,
                        ImageTableId = (DramevioTableId?)item.ImageTableId
                    },
                    ImagePermissionGroupId = item.ImagePermissionGroupId
                },
                Status = (JobAgencyLinkStatus)item.Status,
                InitiatedDateTime = item.InitiatedDateTime,
                RejectedDateTime = item.RejectedDateTime
            };
        }

        /// <summary>
        /// Copies only the core link fields. CompanyName, both submission counts and
        /// RecordImagePermissionGroup keep their default values here.
        /// </summary>
        public override IJobAgencyCompanyLink CreateBusinessObjectFromDto(IJobAgencyCompanyLinkDto item)
        {
            return new JobAgencyCompanyLink
            {
                JobId = item.JobId,
                AgencyCompanyId = item.AgencyCompanyId,
                AgencyCompanyContactId = item.AgencyCompanyContactId,
                TierLevel = item.TierLevel,
                Notes = item.Notes,
                Status = (JobAgencyLinkStatus)item.Status,
                InitiatedDateTime = item.InitiatedDateTime,
                RejectedDateTime = item.RejectedDateTime
            };
        }

        /// <summary>
        /// The inverse of CreateBusinessObjectFromDto, using the same eight fields, with Status
        /// narrowed to byte; for example, a status whose enum value is 2 is written as 2.
        /// </summary>
        public override IJobAgencyCompanyLinkDto CreateDataTransferObject(IJobAgencyCompanyLink item)
        {
            return new JobAgencyCompanyLinkDto
            {
                JobId = item.JobId,
                AgencyCompanyId = item.AgencyCompanyId,
                AgencyCompanyContactId = item.AgencyCompanyContactId,
                TierLevel = item.TierLevel,
                Notes = item.Notes,
                Status = (byte)item.Status,
                InitiatedDateTime = item.InitiatedDateTime,
                RejectedDateTime = item.RejectedDateTime
            };
        }
    }
}
