using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Documents.BusinessLogic
{
    public interface IDocumentManager : IBaseBusinessObjectManager<IDocument>
    {
        /// <summary>
        ///     Selects all documents with the specified document type (e.g. for online job postings, each job description is
        ///     returned)
        /// </summary>
        /// <param name="tableId">Used for returning all documents where record id and table match</param>
        /// <param name="recordId">Used for returning all documents where record id and table match</param>
        /// <param name="documentType">The type of document to be returned in the result set</param>
        /// <param name="categoryListItemId">  </param>
        /// <param name="asTransient">specify if documents are going to be transient or not</param>
        /// <returns></returns>
        ICollection<IDocument> SelectDocumentOfType( DramevioTableId tableId, int recordId, DocumentType documentType, int? categoryListItemId = null, bool asTransient = true);
    }
}
