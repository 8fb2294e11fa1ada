using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Documents.DataAccessObjects
{
    public interface IDocumentActivityHistoryDao : IBaseDataAccessObject<IDocumentActivityHistoryDto>
    {
            /// <summary>
        /// Returns null when no row has this id.
        /// </summary>
        IDocumentActivityHistorySelectDto SelectById(int id);
}
}
