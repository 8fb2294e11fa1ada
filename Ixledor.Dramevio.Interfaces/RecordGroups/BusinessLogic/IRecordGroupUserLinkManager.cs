using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic
{
    public interface IRecordGroupUserLinkManager : IBaseBusinessObjectManager<IRecordGroupUserLink>
    {
    }
}
