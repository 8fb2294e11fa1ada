using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.Assembly;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects
{
    public interface IProductRelease : ICommonBusinessObject
    {
        /// <summary>
        /// The argument order is major, minor, release, build, which differs from the order the
        /// properties are declared in.
        /// </summary>
        IxledorVersion AsIxledorVersion();
    }
}
