/*
 * Converts compliance assignment scenario data among three shapes: the wide select row, the
 * business object and the narrower DTO. The select row fills every field, including display names,
 * dates, the target user and two image permission groups rebuilt from flat columns. The DTO paths
 * in both directions carry only the identifiers, notes, completion time and priority. A business
 * object turned into a DTO and back therefore loses its names, images, target user and start and
 * end dates.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Compliance.BusinessObjects;
using Ixledor.Dramevio.Compliance.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Compliance.Adaptors
{
    public class ComplianceAssignmentScenarioAdaptor : CommonWorkspaceAdaptor<IComplianceAssignmentScenario, IComplianceAssignmentScenarioSelectDto, IComplianceAssignmentScenarioDto>
    {
        /// <summary>
        /// Builds the full business object from one select row. Both RecordImagePermissionGroup and
        /// CompanyRecordImagePermissionGroup are always created, even when every image column in
        /// the row is null, so callers should test the inner values rather than the group itself.
        /// </summary>
        public override IComplianceAssignmentScenario CreateBusinessObject(IComplianceAssignmentScenarioSelectDto item)
        {
            // Priority is cast straight to the enum with no range check, so an unknown number
            // becomes an unnamed Priority value instead of failing. Each image table id goes
            // through HasValue: a null column stays null, and a present number such as 12 becomes
            // (DramevioTableId)12.
            return new ComplianceAssignmentScenario
            {
                PersonId = item.PersonId,
                AssignedUserId = item.AssignedUserId,
                PlacementId = item.PlacementId,
                JobId = item.JobId,
                JobFunctionListItemId = item.JobFunctionListItemId,
                ComplianceRequestId = item.ComplianceRequestId,
                Notes = item.Notes,
                CompletedDateTime = item.CompletedDateTime,
                Priority = (Priority)item.Priority,
                AssignedUserFirstName = item.AssignedUserFirstName,
                AssignedUserLastName = item.AssignedUserLastName,
                RequestedUserFirstName = item.RequestedUserFirstName,
                RequestedUserLastName = item.RequestedUserLastName,
                JobTitle = item.JobTitle,
                CompanyId = item.CompanyId,
                CompanyName = item.CompanyName,
                RequestedDateTime = item.RequestedDateTime,
                PersonFirstName = item.PersonFirstName,
                PersonLastName = item.PersonLastName,
                RecordImagePermissionGroup = new RecordImagePermissionGroup
                {
                    RecordImage = new RecordImage
                    {
                        ImageDateTime = item.ImageDateTime,
                        ImageDocumentFileId = item.ImageDocumentFileId,
                        ImageDocumentId = item.ImageDocumentId,
                        ImageRecordId = item.ImageRecordId,
                        ImageTableId = item.ImageTableId.HasValue ? (DramevioTableId?)item.ImageTableId.Value : null
                    },
                    ImagePermissionGroupId = item.ImagePermissionGroupId
                },
                CompanyRecordImagePermissionGroup = new RecordImagePermissionGroup
                {
                    RecordImage = new RecordImage
                    {
                        ImageDateTime = item.CompanyImageDateTime,
                        ImageDocumentFileId = item.CompanyImageDocumentFileId,
                        ImageDocumentId = item.CompanyImageDocumentId,
                        ImageRecordId = item.CompanyImageRecordId,
                        ImageTableId = item.CompanyImageTableId.HasValue ? (DramevioTableId?)item.CompanyImageTableId.Value : null
                    },
                    ImagePermissionGroupId = item.CompanyImagePermissionGroupId
                },
                TargetUserId = item.TargetUserId,
                TargetUserFirstName = item.TargetUserFirstName,
                TargetUserLastName = item.TargetUserLastName,
                StartDate = item.StartDate,
                EndDate = item.EndDate
            };
        }

        /// <summary>
        /// Maps a DTO back to a business object using only the fields the DTO carries. Every other
        /// property of the new ComplianceAssignmentScenario keeps whatever default that type gives
        /// it, so names, image groups, the target user and dates are not filled from the DTO.
        /// </summary>
        public override IComplianceAssignmentScenario CreateBusinessObjectFromDto(IComplianceAssignmentScenarioDto item)
        {
            return new ComplianceAssignmentScenario
            {
                PersonId = item.PersonId,
                AssignedUserId = item.AssignedUserId,
                PlacementId = item.PlacementId,
                JobId = item.JobId,
                JobFunctionListItemId = item.JobFunctionListItemId,
                ComplianceRequestId = item.ComplianceRequestId,
                Notes = item.Notes,
                CompletedDateTime = item.CompletedDateTime,
                Priority = (Priority)item.Priority
            };
        }

        /// <summary>
        /// Reverse of CreateBusinessObjectFromDto over the same fields, with the Priority enum cast
        /// to byte for the DTO.
        /// </summary>
        public override IComplianceAssignmentScenarioDto CreateDataTransferObject(IComplianceAssignmentScenario item)
        {
            return new ComplianceAssignmentScenarioDto
            {
                PersonId = item.PersonId,
                AssignedUserId = item.AssignedUserId,
                PlacementId = item.PlacementId,
                JobId = item.JobId,
                JobFunctionListItemId = item.JobFunctionListItemId,
                ComplianceRequestId = item.ComplianceRequestId,
                Notes = item.Notes,
                CompletedDateTime = item.CompletedDateTime,
                Priority = (byte)item.Priority
            };
        }
    }
}
