using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic
{
    public interface IComplianceVerificationHistoryManager : IBaseBusinessObjectManager<IComplianceVerificationHistory>
    {
    }
}
