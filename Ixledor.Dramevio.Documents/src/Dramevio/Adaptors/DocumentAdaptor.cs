/*
 * Converts document records between the query DTO, the document business object and the write DTO.
 * The injected binary-data helper is used only on the query path, where stored header and content
 * bytes are unpacked into the business object. That path also carries joined display data such as
 * category, check-out user, link counts and paging values. The write-DTO read copies just the
 * editable document columns, and the write path sends those back, plus the file extension and the
 * creating user.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.Lib;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Dramevio.Lib.DocumentTemplates;
using DramevioInfrastructure = Ixledor.Common.Lib.Infrastructure;

namespace Ixledor.Dramevio.Adaptors
{
    public class DocumentAdaptor : CommonWorkspaceAdaptor<IDocument, IDocumentSelectDto, IDocumentDto>
    {
        /// <summary>
        /// The binary-data helper supplied by the constructor. Only CreateBusinessObject reads it;
        /// the DTO methods do not use it.
        /// </summary>
        private readonly IBinaryDataHelper _binaryDataHelper;

        public DocumentAdaptor(IBinaryDataHelper binaryDataHelper)
        {
            _binaryDataHelper = binaryDataHelper;
        }

        /// <summary>
        /// Builds the full document view. Nullable table ids stay null when the column is null and
        /// are otherwise cast to DramevioTableId. Compression and encryption versions go through
        /// int to PackVersion in the same way. TemplateType and RecordType are cast with no range
        /// check.
        /// </summary>
        public override IDocument CreateBusinessObject(IDocumentSelectDto item)
        {
            // Header and content are passed through UnPack before they are stored, so the business
            // object holds unpacked bytes while the select DTO holds them as stored. RowNumber and
            // RecordCount come straight from the query row.
            return new Document()
            {
                Name = item.Name,
                FileName = item.FileName,
                DocumentFileId = item.DocumentFileId,
                CategoryListItemId = item.CategoryListItemId,
                Description = item.Description,
                TemplateType = (DocumentTemplateType)item.TemplateType,
                IsDefault = item.IsDefault,
                OwnerUserId = item.OwnerUserId,
                CheckedOutDocumentActivityHistoryId = item.CheckedOutDocumentActivityHistoryId,
                OutlookId = item.OutlookId,
                TableId = item.TableId == null ? null : (DramevioTableId)item.TableId,
                RecordId = item.RecordId,
                FileSize = item.FileSize,
                PrimaryTableId = item.PrimaryTableId == null ? null : (DramevioTableId)item.PrimaryTableId,
                PrimaryRecordId = item.PrimaryRecordId,
                CategoryName = item.CategoryName,
                CategoryColour = item.CategoryColour,
                MainLinkCount = item.MainLinkCount,
                MinorLinkCount = item.MinorLinkCount,
                CheckedOutUserId = item.CheckedOutUserId,
                CheckedOutDateTime = item.CheckedOutDateTime,
                CheckedOutUserFirstName = item.CheckedOutUserFirstName,
                CheckedOutUserLastName = item.CheckedOutUserLastName,
                CheckedOutMachineName = item.CheckedOutMachineName,
                CheckedOutLocalFilePath = item.CheckedOutLocalFilePath,
                DocumentRecordLinkId = item.DocumentRecordLinkId,
                IsPrimary = item.IsPrimary,
                CompressionVersion = item.CompressionVersion == null ? null : (DramevioInfrastructure.BinaryData.PackVersion)(int)item.CompressionVersion,
                EncryptionVersion = item.EncryptionVersion == null ? null : (DramevioInfrastructure.BinaryData.PackVersion)(int)item.EncryptionVersion,
                FileDateTime = item.FileDateTime,
                FileHeader = _binaryDataHelper.UnPack(item.FileHeader),
                FileContent = _binaryDataHelper.UnPack(item.FileContent),
                SearchText = item.SearchText,
                ReadingText = item.ReadingText,
                RecordType = (DocumentType)item.RecordType,
                RowNumber = item.RowNumber,
                RecordCount = item.RecordCount,
                PermissionGroupId = item.PermissionGroupId
            };
        }


        /// <summary>
        /// Reads only the columns a caller can write, so file bytes, category details, check-out
        /// data and link counts are left unset on the result. No unpacking happens here.
        /// </summary>
        public override IDocument CreateBusinessObjectFromDto(IDocumentDto item)
        {
            return new Document
            {
                Name = item.Name,
                FileName = item.FileName,
                DocumentFileId = item.DocumentFileId,
                CategoryListItemId = item.CategoryListItemId,
                Description = item.Description,
                TemplateType = (DocumentTemplateType)item.TemplateType,
                IsDefault = item.IsDefault,
                OwnerUserId = item.OwnerUserId,
                CheckedOutDocumentActivityHistoryId = item.CheckedOutDocumentActivityHistoryId,
                OutlookId = item.OutlookId,
                TableId = item.TableId == null ? null : (DramevioTableId)item.TableId,
                RecordId = item.RecordId,
                PermissionGroupId = item.PermissionGroupId
            };
        }


        /// <summary>
        /// TemplateType is narrowed to a byte and TableId is written as a nullable int, the
        /// reverses of the casts on read. FileExtension and CreatedUserId are written here,
        /// although neither read path sets them on the business object.
        /// </summary>
        public override IDocumentDto CreateDataTransferObject(IDocument item)
        {
            return new DataTransferObjects.DocumentDto
            {
                Name = item.Name,
                FileName = item.FileName,
                FileExtension = item.FileExtension,
                DocumentFileId = item.DocumentFileId,
                CategoryListItemId = item.CategoryListItemId,
                Description = item.Description,
                TemplateType = (byte)item.TemplateType,
                IsDefault = item.IsDefault,
                OwnerUserId = item.OwnerUserId,
                CheckedOutDocumentActivityHistoryId = item.CheckedOutDocumentActivityHistoryId,
                OutlookId = item.OutlookId,
                TableId = item.TableId == null ? null : (int)item.TableId,
                RecordId = item.RecordId,
                PermissionGroupId = item.PermissionGroupId,
                CreatedUserId = item.CreatedUserId
            };
        }

    }
}
