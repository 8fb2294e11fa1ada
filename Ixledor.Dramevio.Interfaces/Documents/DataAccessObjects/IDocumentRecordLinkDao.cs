using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Documents.DataAccessObjects
{
    public interface IDocumentRecordLinkDao : IBaseDataAccessObject<IDocumentRecordLinkDto>
    {
    }
}
