/*
 * Row shape for release file reads, adding a nullable FileSize to the file fields it inherits.
 */
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;

namespace Ixledor.Dramevio.ProductReleaseManagement.DataTransferObjects
{
    public class ProductReleaseFileSelectDto : ProductReleaseFileDto, IProductReleaseFileSelectDto
    {
        #region IProductReleaseFileSelectDto Members

        public int? FileSize { get; set; }

        #endregion
    }
}
