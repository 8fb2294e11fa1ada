using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IComplianceAssignmentScenarioManager : IBaseBusinessObjectManager<IComplianceAssignmentScenario>
    {
    }
}
