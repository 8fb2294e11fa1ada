/*
 * Converts compliance requests between three shapes: a select row becomes a full business object,
 * while the transfer object and the business object exchange only nine request fields in both
 * directions. Each method builds a new object from its argument alone, so the calls need no
 * particular order. Table ids and priority travel as plain numbers. They are cast to their enums
 * on the way in and back to int or byte on the way out. A request read from a select row and then
 * written to a DTO keeps only those nine fields.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.Compliance.BusinessObjects;
using Ixledor.Dramevio.Compliance.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Compliance.Adaptors
{
    /// <summary>
    /// Maps compliance requests. Only the select row carries the joined display data (names,
    /// company, job, images); the transfer object carries just the editable request fields.
    /// </summary>
    public class ComplianceRequestAdaptor : CommonWorkspaceAdaptor<IComplianceRequest, IComplianceRequestSelectDto, IComplianceRequestDto>
    {
        /// <summary>
        /// Reads every column of the joined row. Table ids use plain casts, so an unknown number
        /// becomes an undefined DramevioTableId. WorkType and the two image table ids use nullable
        /// casts, so a null column stays null rather than becoming member zero. The first image
        /// group is filled from the unprefixed image columns and the second from the
        /// Company-prefixed ones, so swapping a column between them would attach the company's
        /// image to the record, or the reverse.
        /// </summary>
        public override IComplianceRequest CreateBusinessObject(IComplianceRequestSelectDto item)
        {
            // Both image groups are always created, even when every image column is null, so
            // consumers test the inner values rather than the group for null.
            return new ComplianceRequest
            {
                SourceTableId = (DramevioTableId)item.SourceTableId,
                SourceRecordId = item.SourceRecordId,
                TargetTableId = (DramevioTableId)item.TargetTableId,
                TargetRecordId = item.TargetRecordId,
                RequestedUserId = item.RequestedUserId,
                RequiredByDateTime = item.RequiredByDateTime,
                CompletedDateTime = item.CompletedDateTime,
                Notes = item.Notes,
                AssignedUserId = item.AssignedUserId,
                AssignedDateTime = item.AssignedDateTime,
                Priority = (Common.Lib.Enums.Priority)item.Priority,
                JobFunctionListItemId = item.JobFunctionListItemId,
                JobFunctionName = item.JobFunctionName,
                RecordName = item.RecordName,
                RequestedUserFirstName = item.RequestedUserFirstName,
                RequestedUserLastName = item.RequestedUserLastName,
                AssignedUserFirstName = item.AssignedUserFirstName,
                AssignedUserLastName = item.AssignedUserLastName,
                PersonFirstName = item.PersonFirstName,
                PersonLastName = item.PersonLastName,
                CompanyId = item.CompanyId,
                CompanyName = item.CompanyName,
                WorkType = (WorkType?)item.WorkType,
                PlacementId = item.PlacementId,
                JobId = item.JobId,
                JobTitle = item.JobTitle,
                JobStartDate = item.JobStartDate,
                JobEndDate = item.JobEndDate,
                RecordImagePermissionGroup = new RecordImagePermissionGroup
                {
                    RecordImage = new RecordImage
                    {
                        ImageDateTime = item.ImageDateTime,
                        ImageDocumentFileId = item.ImageDocumentFileId,
                        ImageDocumentId = item.ImageDocumentId,
                        ImageRecordId= item.ImageRecordId,
                        ImageTableId = (DramevioTableId?)item.ImageTableId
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
                        ImageTableId = (DramevioTableId?)item.CompanyImageTableId
                    },
                    ImagePermissionGroupId = item.CompanyImagePermissionGroupId
                },
                GlobalComplianceGroupId = item.GlobalComplianceGroupId,
                IsCancelled = item.IsCancelled
            };
        }

        /// <summary>
        /// CompletedDateTime, assignment fields and all joined names are not taken from the DTO, so
        /// they cannot be changed through this path.
        /// </summary>
        public override IComplianceRequest CreateBusinessObjectFromDto(IComplianceRequestDto item)
        {
            // Besides the fields the summary names, JobFunctionListItemId, WorkType, PlacementId,
            // the job fields, GlobalComplianceGroupId and both image groups are not set here. They
            // keep whatever defaults ComplianceRequest gives them. Code that handles a request
            // built from a DTO cannot rely on any of them, for example by expecting the image
            // groups that CreateBusinessObject always creates.
            return new ComplianceRequest
            {
                SourceTableId = (DramevioTableId)item.SourceTableId,
                SourceRecordId = item.SourceRecordId,
                TargetTableId = (DramevioTableId)item.TargetTableId,
                TargetRecordId = item.TargetRecordId,
                RequestedUserId = item.RequestedUserId,
                RequiredByDateTime = item.RequiredByDateTime,
                Notes = item.Notes,
                Priority = (Common.Lib.Enums.Priority)item.Priority,
                IsCancelled = item.IsCancelled
            };
        }

        /// <summary>
        /// Mirrors CreateBusinessObjectFromDto; assignment and completion values on the business
        /// object are not written out.
        /// </summary>
        public override IComplianceRequestDto CreateDataTransferObject(IComplianceRequest item)
        {
            // SourceTableId and TargetTableId widen back to int, so any number read in comes out
            // unchanged, even one with no named enum member. Priority passes through a byte cast,
            // so only values from 0 to 255 come through intact. GlobalComplianceGroupId and the
            // joined display data are dropped along with the assignment and completion values.
            return new ComplianceRequestDto
            {
                SourceTableId = (int)item.SourceTableId,
                SourceRecordId = item.SourceRecordId,
                TargetTableId = (int)item.TargetTableId,
                TargetRecordId = item.TargetRecordId,
                RequestedUserId = item.RequestedUserId,
                RequiredByDateTime = item.RequiredByDateTime,
                Notes = item.Notes,
                Priority = (byte)item.Priority,
                IsCancelled = item.IsCancelled
            };
        }
    }
}
