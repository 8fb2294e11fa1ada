using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Documents.BusinessLogic
{
    public interface IDocumentActivityHistoryManager : IBaseBusinessObjectManager<IDocumentActivityHistory>
    {
    }
}
