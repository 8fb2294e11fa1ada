using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IPersonFindRecord : ICommonBusinessObject
    {
    }
}
