/*
 * Maps release file records between the select DTO, the editable DTO and the ProductReleaseFile
 * business object. A BinaryDataHelper created once in the constructor with the Dacpac key unpacks
 * FileData whenever a business object is built from either DTO type. Going the other way, FileData
 * is copied to the DTO without passing through the helper. FileSize is copied only from the select
 * DTO, and file type moves between a byte and DeploymentFileType by casting.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.Lib.Enums.Deployment;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;
using Ixledor.Dramevio.ProductReleaseManagement.BusinessObjects;
using Ixledor.Dramevio.ProductReleaseManagement.DataTransferObjects;

namespace Ixledor.Dramevio.ProductReleaseManagement.Adaptors
{
    public class ProductReleaseFileAdaptor : CommonWorkspaceAdaptor<IProductReleaseFile, IProductReleaseFileSelectDto, IProductReleaseFileDto>
    {
        /// <summary>
        /// Created once per adaptor and used by both business object factories.
        /// </summary>
        private readonly IBinaryDataHelper _binaryDataHelper;

        public ProductReleaseFileAdaptor()
        {
            _binaryDataHelper = new BinaryDataHelper(Dramevio.Common.Dacpac.EncryptionKey);
        }

        public override IProductReleaseFile CreateBusinessObject(IProductReleaseFileSelectDto item)
        {
            return new ProductReleaseFile()
            {
                ProductReleaseId = item.ProductReleaseId,
                FileName = item.FileName,
                FileData = _binaryDataHelper.UnPack(item.FileData),
                FileType = (DeploymentFileType)item.FileType,
                FileSize = item.FileSize
            };
        }
        
        public override IProductReleaseFile CreateBusinessObjectFromDto(IProductReleaseFileDto item)
        {
            return new ProductReleaseFile()
            {
                ProductReleaseId = item.ProductReleaseId,
                FileName = item.FileName,
                FileType = (DeploymentFileType)item.FileType,
                FileData = _binaryDataHelper.UnPack(item.FileData),
            };
        }

        public override IProductReleaseFileDto CreateDataTransferObject(IProductReleaseFile item)
        {
            return new ProductReleaseFileDto()
            {
                ProductReleaseId = item.ProductReleaseId,
                FileName = item.FileName,
                FileType = (byte)item.FileType,
                FileData = item.FileData
            };
        }
    }
}
