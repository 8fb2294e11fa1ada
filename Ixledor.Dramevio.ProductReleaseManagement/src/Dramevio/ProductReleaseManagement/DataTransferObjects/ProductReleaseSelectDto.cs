/*
 * Concrete type ProductReleaseDao fills from select rows; adds nothing to ProductReleaseDto.
 */
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;

namespace Ixledor.Dramevio.ProductReleaseManagement.DataTransferObjects
{
    public class ProductReleaseSelectDto : ProductReleaseDto, IProductReleaseSelectDto
    {
    }
}
