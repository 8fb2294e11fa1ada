using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.People.BusinessLogic
{
    public interface IPersonWorkPreferencesManager : IBaseBusinessObjectManager<IPersonWorkPreferences>
    {
        void ClearWorkspaces();
        bool CommitAll(bool removeWorkSpace = true);
    }
}
