/*
 * Carries one file attached to a product release: the owning release id, the file name, its raw
 * bytes as an array and a byte type code.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;

namespace Ixledor.Dramevio.ProductReleaseManagement.DataTransferObjects
{
    public class ProductReleaseFileDto : CommonDataTransferObject, IProductReleaseFileDto
    {
        #region IProductReleaseFileDto Members

        public int ProductReleaseId { get; set; }

        public string FileName { get; set; }

        public byte[] FileData { get; set; }

        public byte FileType { get; set; }        

        #endregion
    }
}
