using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Locations.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Locations.BusinessLogic
{
    public interface ILocationRecordLinkManager : IBaseBusinessObjectManager<ILocationRecordLink>
    {
        int Count { get; }
        bool CommitAll(bool removeWorkSpace = true);
    }
}
