using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.People.BusinessLogic
{
    public interface IPersonRetainedManager : IBaseBusinessObjectManager<IPersonRetained>
    {
    }
}
