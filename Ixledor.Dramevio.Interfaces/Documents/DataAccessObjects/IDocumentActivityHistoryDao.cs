using Ixledor.Common.Interfaces.DataAccessObjects;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Documents.DataAccessObjects
{
    public interface IDocumentActivityHistoryDao : IBaseDataAccessObject<IDocumentActivityHistoryDto>
    {
        /// <summary>
        /// Returns null when no row has this id.
        /// </summary>
        IDocumentActivityHistorySelectDto SelectById(int id);
        /// <summary>
        /// Lists one document's history; a null activityType passes null to the procedure for that
        /// filter.
        /// </summary>
        ICollection<IDocumentActivityHistorySelectDto> Select(int documentId, byte? activityType = null);
    }
}
