using Ixledor.Common.Interfaces.BusinessObjects;
namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects
{
    public interface IProductReleaseFile : ICommonBusinessObject
    {
            byte[] FileData { get; set; }
        int ProductReleaseId { get; set; }
}
}
