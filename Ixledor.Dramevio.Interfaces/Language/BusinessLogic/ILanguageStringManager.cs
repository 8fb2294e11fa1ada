using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Language.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Language.BusinessLogic
{
    public interface ILanguageStringManager : IBaseBusinessObjectManager<ILanguageString>
    {
    }
}
