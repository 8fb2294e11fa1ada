using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IPrePlacement : ICommonBusinessObject
    {
    }
}
