using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.BusinessObjects;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessLogic
{
    public interface IApplicantTypeLinkManager : IBaseBusinessObjectManager<IApplicantTypeLink>
    {
        IList<IWorkspace<IApplicantTypeLink>> WorkSpaces { get; }
    }
}
