using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.BusinessObjects;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic
{
    public interface IRecordGroupLinkManager : IBaseBusinessObjectManager<IRecordGroupLink>
    {
        IList<IWorkspace<IRecordGroupLink>> WorkSpaces { get; }
    }
}
