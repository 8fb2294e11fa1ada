/*
 * Converts stored document files between their DTO forms and the file business object, running
 * content and header bytes through the injected binary-data helper in both directions. Both read
 * paths unpack the bytes and copy the stored compression and encryption versions. The write path
 * packs the bytes and sets fixed version numbers.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;
using Ixledor.Dramevio.Lib.Documents;
using DramevioInfrastructure = Ixledor.Common.Lib.Infrastructure;

namespace Ixledor.Dramevio.Adaptors
{
    public class DocumentFileAdaptor : CommonWorkspaceAdaptor<IDocumentFile, IDocumentFileSelectDto, IDocumentFileDto>
    {
        private readonly IBinaryDataHelper _binaryDataHelper;

        public DocumentFileAdaptor(IBinaryDataHelper binaryDataHelper)
        {
            _binaryDataHelper = binaryDataHelper;
        }

        /// <summary>
        /// Nullable version columns stay null when empty and otherwise pass through int into
        /// PackVersion. Unlike the write-DTO read, this path also copies FileName and IsDefault.
        /// </summary>
        public override IDocumentFile CreateBusinessObject(IDocumentFileSelectDto item)
        {
            return new DocumentFile()
            {
                FileContent = _binaryDataHelper.UnPack(item.FileContent),
                FileHeader = _binaryDataHelper.UnPack(item.FileHeader),
                DocumentId = item.DocumentId,
                CompressionVersion = item.CompressionVersion == null ? null : (DramevioInfrastructure.BinaryData.PackVersion)(int)item.CompressionVersion,
                EncryptionVersion = item.EncryptionVersion == null ? null : (DramevioInfrastructure.BinaryData.PackVersion)(int)item.EncryptionVersion,
                FileDateTime = item.FileDateTime,
                FileSize = item.FileSize,
                FileName = item.FileName,
                ReadingText = item.ReadingText,
                SearchText = item.SearchText,
                IsDefault = item.IsDefault
            };
        }


        /// <summary>
        /// Uses the same unpacking and version handling as CreateBusinessObject. FileName and
        /// IsDefault are not read from the write DTO, so they keep their defaults.
        /// </summary>
        public override IDocumentFile CreateBusinessObjectFromDto(IDocumentFileDto item)
        {
            return new DocumentFile
            {
                FileContent = _binaryDataHelper.UnPack(item.FileContent),
                FileHeader = _binaryDataHelper.UnPack(item.FileHeader),
                DocumentId = item.DocumentId,
                CompressionVersion = item.CompressionVersion == null ? null : (DramevioInfrastructure.BinaryData.PackVersion)(int)item.CompressionVersion,
                EncryptionVersion = item.EncryptionVersion == null ? null : (DramevioInfrastructure.BinaryData.PackVersion)(int)item.EncryptionVersion,
                FileDateTime = item.FileDateTime,
                FileSize = item.FileSize,
                ReadingText = item.ReadingText,
                SearchText = item.SearchText
            };
        }


        /// <summary>
        /// Content and header are packed with both flags set to true. The version fields are always
        /// written as the constants 2 and 1, whatever CompressionVersion and EncryptionVersion the
        /// item carries. FileName is not written.
        /// </summary>
        public override IDocumentFileDto CreateDataTransferObject(IDocumentFile item)
        {
            return new DataTransferObjects.DocumentFileDto
            {
                FileContent = _binaryDataHelper.Pack(item.FileContent, true, true),
                FileHeader = _binaryDataHelper.Pack(item.FileHeader, true, true),
                DocumentId = item.DocumentId,
                CompressionVersion = 2,
                EncryptionVersion = 1,
                FileDateTime = item.FileDateTime,
                FileSize = item.FileSize,
                ReadingText = item.ReadingText,
                SearchText = item.SearchText,
                IsDefault = item.IsDefault
            };
        }
    }
}
