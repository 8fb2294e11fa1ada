using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic
{
    public interface IKeywordManager : IBaseBusinessObjectManager<IKeyword>
    {
    }
}
