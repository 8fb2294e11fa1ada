using Ixledor.Common.Interfaces.DataAccessObjects;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Documents.DataAccessObjects
{
    public interface IDocumentRecordLinkDao : IBaseDataAccessObject<IDocumentRecordLinkDto>
    {
        /// <summary>
        /// Lists the links of a table and record, of a document, or both; a null filter is ignored.
        /// </summary>
        ICollection<IDocumentRecordLinkSelectDto> Select(int? tableId = null, int? recordId = null, int? documentId = null);
    }
}
