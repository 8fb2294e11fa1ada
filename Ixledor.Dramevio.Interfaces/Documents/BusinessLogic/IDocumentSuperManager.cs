using Ixledor.Common.Interfaces.BusinessObjects;
using System;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;

namespace Ixledor.Dramevio.Interfaces.Documents.BusinessLogic
{
    public interface IDocumentSuperManager
    {
            bool AddRecordImageDocument(string name, int documentCategoryId, string fileName, byte[] imageBytes, DramevioTableId tableId, int recordId, bool isDefault = true);
        IDocument AttachNewOrLinkDocument(int categoryListItemId, IFileAttachment fileAttachment, IList<ITableRecordId> tableRecordLinks);
        void ClearAllLists();
        bool CommitAllItems();
        /// <summary>
        /// Deleting through the primary link removes the whole document; any other link is just
        /// removed. Missing links count as success.
        /// </summary>
        bool DeleteOrUnlinkDocument(int documentId, DramevioTableId tableId, int recordId);
        IDocumentFileManager DocumentFileManager { get; }
        IDocumentManager DocumentManager { get; }
        IDocumentRecordLinkManager DocumentRecordLinkManager { get; }
        /// <summary>
        /// Builds insert objects from pending workspaces. Throws when a document has no type, no
        /// category, no file or no file content. A missing link is replaced by a primary link built
        /// from tableId and recordId, unless tableId is Undefined.
        /// </summary>
        List<ISingleInsertDocumentObject> GetNewSingleDocumentObjects( DramevioTableId tableId = DramevioTableId.Undefined, int recordId = 0);
        bool UpdateImageDocumentFileContent(int documentId, byte[] fileContent, string fileName);
            /// <summary>
        /// A default document of the type wins over the newest one; if several are default, the
        /// last one in the list wins.
        /// </summary>
        IDocument GetLatestDocumentByType(DocumentType documentType);
        bool AttachNewDocument(IWorkspace<IDocument> documentWorkspace, string fileName, byte[] fileContent, DateTime fileModifiedTime, IEnumerable<ITableRecordId> tableRecordLinks = null, bool includeSearchText = false, bool includeReadingText = false, string fileText = null, DramevioTableId tableId = DramevioTableId.Undefined, int? recordId = null, bool isCommittingToDatabase = true);
}
}
