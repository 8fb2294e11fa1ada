/*
 * Converts links between a document and a record, identified by a DramevioTableId and a record id,
 * across the query DTO, the business object and the write DTO. Only the query path brings in the
 * joined document, file and linked-person details. The write DTO carries just the four link
 * columns.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.Lib;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using DramevioInfrastructure = Ixledor.Common.Lib.Infrastructure;

namespace Ixledor.Dramevio.Adaptors
{
    public class DocumentRecordLinkAdaptor : CommonWorkspaceAdaptor<IDocumentRecordLink, IDocumentRecordLinkSelectDto, IDocumentRecordLinkDto>
    {

        /// <summary>
        /// TableId is not nullable here, so the stored number is cast straight to DramevioTableId
        /// with no range check. The person, company and file fields are filled only on this path.
        /// </summary>
        public override IDocumentRecordLink CreateBusinessObject(IDocumentRecordLinkSelectDto item)
        {
            return new DocumentRecordLink
            {
                DocumentId = item.DocumentId,
                TableId = (DramevioTableId)item.TableId,
                RecordId = item.RecordId,
                IsPrimary = item.IsPrimary,
                DocumentName = item.DocumentName,
                DocumentFileId = item.DocumentFileId,
                DocumentFileName = item.DocumentFileName,
                LinkedPersonTitle = item.LinkedPersonTitle,
                LinkedPersonFirstName = item.LinkedPersonFirstName,
                LinkedPersonMiddleName = item.LinkedPersonMiddleName,
                LinkedPersonLastName = item.LinkedPersonLastName,
                CompanyName = item.CompanyName,
                JobTitle = item.JobTitle,
                FileSize = item.FileSize,
                PermissionGroupId = item.PermissionGroupId
            };
        }


        /// <summary>
        /// Reads back the same four fields that CreateDataTransferObject writes, so a link survives
        /// a round trip through the write DTO unchanged, while the display fields stay unset.
        /// </summary>
        public override IDocumentRecordLink CreateBusinessObjectFromDto(IDocumentRecordLinkDto item)
        {
            return new DocumentRecordLink
            {
                DocumentId = item.DocumentId,
                TableId = (DramevioTableId)item.TableId,
                RecordId = item.RecordId,
                IsPrimary = item.IsPrimary
            };
        }


        /// <summary>
        /// TableId is written as a plain int and cast back to DramevioTableId on read, so the numeric
        /// values of that enum must not change.
        /// </summary>
        public override IDocumentRecordLinkDto CreateDataTransferObject(IDocumentRecordLink item)
        {
            return new DataTransferObjects.DocumentRecordLinkDto
            {
                DocumentId = item.DocumentId,
                TableId = (int)item.TableId,
                RecordId = item.RecordId,
                IsPrimary = item.IsPrimary
            };
        }
    }
}
