using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects
{
    public interface IInstallationLog : ICommonBusinessObject
    {
    }
}
