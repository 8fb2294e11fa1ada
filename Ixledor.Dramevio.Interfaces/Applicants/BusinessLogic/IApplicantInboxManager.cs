using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Applicants.BusinessLogic
{
    public interface IApplicantInboxManager : IBaseBusinessObjectManager<IApplicantInbox>
    {
    }
}
