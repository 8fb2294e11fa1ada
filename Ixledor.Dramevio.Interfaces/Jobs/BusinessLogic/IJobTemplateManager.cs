using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic
{
    public interface IJobTemplateManager : IBaseBusinessObjectManager<IJobTemplate>
    {
    }
}
