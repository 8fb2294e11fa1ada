using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects
{
    public interface IProductReleaseFileDto : ICommonDataTransferObject
    {
            int ProductReleaseId { get; set; }
        string FileName { get; set; }
        byte[] FileData { get; set; }
        byte FileType { get; set; }
}
}
