/*
 * Converts document activity-history records between three shapes: the select DTO read back from a
 * query, the business object, and the write DTO. The select path fills the full business object,
 * including document and file details. The two write-DTO paths carry only the six core activity
 * fields, so a business object built from a write DTO leaves the rest at their defaults.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.Lib;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Dramevio.Lib.DocumentTemplates;
using DramevioInfrastructure = Ixledor.Common.Lib.Infrastructure;

namespace Ixledor.Dramevio.Adaptors
{
    public class DocumentActivityHistoryAdaptor : CommonWorkspaceAdaptor<IDocumentActivityHistory, IDocumentActivityHistorySelectDto, IDocumentActivityHistoryDto>
    {

        /// <summary>
        /// Numeric columns become enums by plain casts with no range check, so a stored number with
        /// no matching member still gives an enum value rather than an error. RecordType is used
        /// for both RecordType and DocumentType. The version fields stay null when the column is
        /// null; otherwise the nullable number is cast to int and then to PackVersion.
        /// </summary>
        public override IDocumentActivityHistory CreateBusinessObject(IDocumentActivityHistorySelectDto item)
        {
            return new DocumentActivityHistory
            {
                DocumentId = item.DocumentId,
                ActivityType = (DocumentActivityType)item.ActivityType,
                Details = item.Details,
                MachineName = item.MachineName,
                LocalFilePath = item.LocalFilePath,
                DocumentFileId = item.DocumentFileId,
                Name = item.Name,
                Description = item.Description,
                RecordType = (DocumentType)item.RecordType,
                TemplateType = (DocumentTemplateType)item.TemplateType,
                CategoryListItemId = item.CategoryListItemId,
                CheckedOutDocumentActivityHistoryId = item.CheckedOutDocumentActivityHistoryId,
                IsCheckedOut = item.IsCheckedOut,
                CompressionVersion = item.CompressionVersion == null ? null : (DramevioInfrastructure.BinaryData.PackVersion)(int)item.CompressionVersion,
                EncryptionVersion = item.EncryptionVersion == null ? null : (DramevioInfrastructure.BinaryData.PackVersion)(int)item.EncryptionVersion,
                FileDateTime = item.FileDateTime,
                VersionNumber = item.VersionNumber,
                LatestVersionNumber = item.LatestVersionNumber,
                DocumentType = (DocumentType)item.RecordType
            };
        }


        public override IDocumentActivityHistory CreateBusinessObjectFromDto(IDocumentActivityHistoryDto item)
        {
            return new DocumentActivityHistory
            {
                DocumentId = item.DocumentId,
                ActivityType = (DocumentActivityType)item.ActivityType,
                Details = item.Details,
                MachineName = item.MachineName,
                LocalFilePath = item.LocalFilePath,
                DocumentFileId = item.DocumentFileId
            };
        }


        /// <summary>
        /// ActivityType is narrowed to a byte, the reverse of the cast on read, so its values must
        /// fit in a byte to come back unchanged. Only the same six fields that
        /// CreateBusinessObjectFromDto reads are written.
        /// </summary>
        public override IDocumentActivityHistoryDto CreateDataTransferObject(IDocumentActivityHistory item)
        {
            return new DataTransferObjects.DocumentActivityHistoryDto
            {
                DocumentId = item.DocumentId,
                ActivityType = (byte)item.ActivityType,
                Details = item.Details,
                MachineName = item.MachineName,
                LocalFilePath = item.LocalFilePath,
                DocumentFileId = item.DocumentFileId
            };
        }
    }
}
