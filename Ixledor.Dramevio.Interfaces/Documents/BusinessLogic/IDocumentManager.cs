using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;
using System;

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
            /// <summary>
        /// Select first item in the collection doing any transaltion/formatting as appropriate
        /// for the output.
        /// </summary>
        /// <param name="id">Database identity of record to select</param>
        /// <param name="includeSearchText"></param>
        /// <returns></returns>
        /// <date>04/02/2020</date>
        IDocument SelectFirst(int id, bool includeSearchText = false);
        /// <summary>
        ///     Selects all of the current document checkout status's
        /// </summary>
        /// <param name="documentId"></param>
        IDocument SelectCheckoutStatus(int documentId);
        /// <summary>
        /// Identical to CreateWorkspaceForDelete, but used for Mark for Deletion workspace
        /// Some BOs require Mark for Deletion used sometimes and full delete in others.
        /// So have 2 operations.
        /// </summary>
        /// <param name="sourceItem"></param>
        /// <returns></returns>
        IWorkspace<IDocument> CreateWorkSpaceForMarkToDelete(IDocument sourceItem);
        /// <summary>
        ///     Select document
        /// </summary>
        /// <param name="documentId">Specific document to select, only used when the document is using document file record table</param>
        /// <param name="documentFileId">Specific document file to select, only used when the document is using batch file record table</param>
        /// <param name="includeText">specify whether to include the text record or not</param>
        /// <returns></returns>
        IDocument SelectDocumentForDownload(int? documentId = null, int? documentFileId = null, bool includeText = false);
        int SuperInsert(IDocument document, DramevioTableId primaryTableId, int primaryRecordId, DramevioTableId? secondaryTableId, int? secondaryRecordId, IEnumerable<IDocumentRecordLink> additionalRecordLinksXml);
        void MoveUncommittedItemsToWorkspaces();
        IList<IWorkspace<IDocument>> WorkSpaces { get; }
        /// <summary>
        /// This is the id of the row that was committed via CommitSave or commitNonSave
        /// This field is primarily used by SubPanel form to reload a grid after the parent form is saved
        /// </summary>
        int LastCommittedId { get; }
        /// <summary>
        /// Commits, or saves, all the items in the list.
        /// </summary>
        /// <param name="removeWorkSpace"></param>
        /// <returns></returns>
        bool CommitAll(bool removeWorkSpace = true);
        void MergeItem(IDocument item);
        /// <summary>
        ///     Renames a document to a different name.
        /// </summary>
        /// <param name="documentId">The id of the document to be renamed</param>
        ///  <param name="name">The name of the document to be renamed</param>
        /// <param name="newFileName">The new file name.</param>
        /// <returns>True if the name was updated successfully; otherwise, False</returns>
        bool RenameDocumentFileName(int documentId, string name, string newFileName);
        void RemoveItem(IDocument item);
        bool UpdateDocumentFileId(int documentId, int documentFileId);
        /// <summary>
        ///     Ensures that the specified document is the only document that has been selected as default
        /// </summary>
        /// <param name="documentId"></param>
        void UpdateThisDocumentAsDefault(int documentId);
}
}
