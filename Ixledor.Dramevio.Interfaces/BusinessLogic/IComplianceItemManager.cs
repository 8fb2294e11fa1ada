using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.BusinessLogic
{
    public interface IComplianceItemManager : IBaseBusinessObjectManager<IComplianceItem>
    {
    }
}
