using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums.Deployment;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects
{
    public interface IProductReleaseFile : ICommonBusinessObject
    {
        int ProductReleaseId { get; set; }

        string FileName { get; set; }

        byte[] FileData { get; set; }

        DeploymentFileType FileType { get; set; }
    }
}
