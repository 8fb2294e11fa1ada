using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Accounting.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Accounting.BusinessLogic
{
    public interface IFeatureSuggestionManager : IBaseBusinessObjectManager<IFeatureSuggestion>
    {
    }
}
