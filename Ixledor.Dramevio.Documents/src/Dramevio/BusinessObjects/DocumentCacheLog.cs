using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>
	/// The DataMember names below are the serialized contract for cached saves, so renaming one
	/// breaks reading logs written earlier.
	/// </summary>
	[DataContract]
    public abstract class DocumentCacheLog : BaseRecordSaveCacheObject, IDocumentCacheLog
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentCacheLog" /> class.
        /// </summary>
        protected DocumentCacheLog(bool isCloudConnection)
            : base(isCloudConnection)
        {
            // The lists start empty so the Add methods can append without null checks; only
            // CommittedDocuments and DeleteAfterDocuments start null and are created on first add.
            Documents = new List<Document>();
            DocumentLinks = new List<DocumentRecordLink>();
            DocumentFiles = new List<DocumentFile>();
        }

        #region Implementation of IDocumentLog

        /// <summary>
        /// Gets or sets the documents list for caching.
        /// </summary>
        /// <value>
        /// The documents list.
        /// </value>
        [DataMember(Name = "Documents")]
        public List<Document> Documents { get; set; }

        /// <summary>
        /// The interface getter always returns a new empty list, never the stored documents, so
        /// reads through IDocumentCacheLog see nothing and changes to the result are lost.
        /// </summary>
        List<IDocument> IDocumentCacheLog.Documents
        {
            get { return new List<IDocument>(); }
            set
            {
                // A null assignment is passed through as null, so after it AddDocument throws
                // until the list is assigned again.
                if (value == null)
                {
                    Documents = null;
                    return;
                }

                // The incoming items are copied into a new list, so later changes to the caller's
                // list are not seen; an item that is not a Document makes the cast throw.
                Documents = new List<Document>();
                foreach (var x in value)
                    Documents.Add((Document) x);
            }
        }

        /// <summary>
        /// Gets or sets the Committed Documents. These are documents which were committed and require activity to be logged
        /// for them. Since cached objects can be deleted, we need to know which documents need to be logged.
        /// </summary>
        /// <value>
        /// The committed documents.
        /// </value>
        [DataMember(Name = "CommittedDocuments")]
        public List<Document> CommittedDocuments { get; set; }

        /// <summary>
        /// As with Documents, the interface getter hands back a fresh empty list;
        /// GetCommittedDocuments is the way to read the stored entries.
        /// </summary>
        List<IDocument> IDocumentCacheLog.CommittedDocuments
        {
            get { return new List<IDocument>(); }
            set
            {
                if (value == null)
                {
                    CommittedDocuments = null;
                    return;
                }

                // Each item must be a Document or the cast throws partway through, leaving a
                // partly filled list.
                CommittedDocuments = new List<Document>();
                foreach (var x in value)
                    CommittedDocuments.Add((Document) x);
            }
        }

        /// <summary>
        /// Gets or sets the document links list.
        /// </summary>
        /// <value>
        /// The document links list.
        /// </value>
        [DataMember(Name = "DocumentLinks")] public List<DocumentRecordLink> DocumentLinks { get; set; }
        /// <summary>
        /// Reads through the interface always get an empty list; only assignment reaches the stored
        /// links.
        /// </summary>
        List<IDocumentRecordLink> IDocumentCacheLog.DocumentLinks
        {
            get { return new List<IDocumentRecordLink>(); }
            set
            {
                if (value == null)
                {
                    DocumentLinks = null;
                    return;
                }

                // A non-DocumentRecordLink item makes the cast throw after the earlier items have
                // been added.
                DocumentLinks = new List<DocumentRecordLink>();
                foreach (var x in value)
                    DocumentLinks.Add((DocumentRecordLink) x);
            }
        }

        /// <summary>
        /// Gets or sets the document files list.
        /// </summary>
        /// <value>
        /// The document files list.
        /// </value>
        [DataMember(Name = "DocumentFiles")] public List<DocumentFile> DocumentFiles { get; set; }
        /// <summary>
        /// Reads through the interface always get an empty list; only assignment reaches the stored
        /// files.
        /// </summary>
        List<IDocumentFile> IDocumentCacheLog.DocumentFiles
        {
            get { return new List<IDocumentFile>(); }
            set
            {
                if (value == null)
                {
                    DocumentFiles = null;
                    return;
                }

                // A non-DocumentFile item makes the cast throw after the earlier items have been
                // added.
                DocumentFiles = new List<DocumentFile>();
                foreach (var x in value)
                    DocumentFiles.Add((DocumentFile) x);
            }
        }

        /// <summary>
        /// Gets or sets the documents list which need to be deleted after upload of data. This is done to free up disk space.
        /// </summary>
        /// <value>
        /// The document files list.
        /// </value>
        [DataMember(Name = "DeleteAfterDocuments")] public List<string> DeleteAfterDocuments { get; set; }

        #endregion Implementation of IDocumentLog

        /// <summary>
        /// Gets or sets the last committed document identifier.
        /// </summary>
        /// <value>
        /// The last committed document identifier.
        /// </value>
        [DataMember(Name = "LastCommittedDocumentId")] public int LastCommittedDocumentId { get; set; }

        /// <summary>
        /// Gets or sets the last committed document file identifier.
        /// </summary>
        /// <value>
        /// The last committed document file identifier.
        /// </value>
        [DataMember(Name = "LastCommittedDocumentFileId")] public int LastCommittedDocumentFileId { get; set; }

        /// <summary>
        /// Adds the document.
        /// </summary>
        /// <param name="document">The document.</param>
        public void AddDocument(IDocument document)
        {
            // The "as" cast adds null rather than throwing when the argument is not a Document, so
            // later loops over Documents can meet null entries.
            Documents.Add(document as Document);
        }

        /// <summary>
        /// Adds the document file.
        /// </summary>
        /// <param name="documentFile">The document file.</param>
        public void AddDocumentFile(IDocumentFile documentFile)
        {
            // The "as" cast adds null rather than throwing for an argument of another type.
            DocumentFiles.Add(documentFile as DocumentFile);
        }

        /// <summary>
        /// Adds the document link.
        /// </summary>
        /// <param name="documentLink">The document link.</param>
        public void AddDocumentLink(IDocumentRecordLink documentLink)
        {
            // The "as" cast adds null rather than throwing for an argument of another type.
            DocumentLinks.Add(documentLink as DocumentRecordLink);
        }

        /// <summary>
        /// Updates the document as committed.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="newId">The new id.</param>
        public void UpdateDocumentAsCommitted(int id, int newId)
        {
            UpdateBusinessObjectAsCompleted(Documents, id, newId);
        }

        /// <summary>
        /// Updates the document file as committed.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="newId">The new id.</param>
        public void UpdateDocumentFileAsCommitted(int id, int newId)
        {
            UpdateBusinessObjectAsCompleted(DocumentFiles, id, newId);
        }

        /// <summary>
        /// Updates the document link as committed.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="newId">The new id.</param>
        public void UpdateDocumentLinkAsCommitted(int id, int newId)
        {
            UpdateBusinessObjectAsCompleted(DocumentLinks, id, newId);
        }

        /// <summary>
        /// Updates the new document id.
        /// </summary>
        /// <param name="originalDocumentId">The original document id.</param>
        /// <param name="newDocumentId">The new document id.</param>
        public void UpdateNewDocumentId(int originalDocumentId, int newDocumentId)
        {
            // Only DocumentFiles is checked for null; the link loop below throws if DocumentLinks
            // was set to null.
            if (DocumentFiles == null)
            {
                return;
            }

            foreach (var documentFile in DocumentFiles)
            {
                // Every file carrying the old id is moved to the new id, so a cached file stays
                // tied to its document after the document gets its committed id.
                if (documentFile.DocumentId == originalDocumentId)
                {
                    documentFile.DocumentId = newDocumentId;
                }
            }

            //Update the record links.
            foreach (var documentLink in DocumentLinks)
            {
                if (documentLink.DocumentId == originalDocumentId)
                {
                    documentLink.DocumentId = newDocumentId;
                }
            }
        }

        /// <summary>
        /// Updates the new document file id.
        /// </summary>
        /// <param name="originalDocumentFileId">The original document file id.</param>
        /// <param name="newDocumentFileId">The new document file id.</param>
        public void UpdateNewDocumentFileId(int originalDocumentFileId, int newDocumentFileId)
        {
            // A null list means nothing to remap, so this returns without error.
            if (Documents == null)
            {
                return;
            }

            foreach (var document in Documents)
            {
                // This repoints documents at the committed id of their file; documents with no
                // file id never match.
                if (document.DocumentFileId == originalDocumentFileId)
                {
                    document.DocumentFileId = newDocumentFileId;
                }
            }
        }

        /// <summary>
        /// Gets the document file for the document id.
        /// </summary>
        /// <param name="documentId">The document id.</param>
        /// <returns></returns>
        public IDocumentFile GetDocumentFileForDocumentId(int documentId)
        {
            if (DocumentFiles == null)
            {
                return null;
            }

            // The first match in list order is returned, even when several cached files share the
            // document id.
            foreach (var documentFile in DocumentFiles)
            {
                if (documentFile.DocumentId == documentId)
                {
                    return documentFile;
                }
            }

            return null;
        }

        /// <summary>
        /// Clears the last document information.
        /// </summary>
        public void ClearLastCommittedDocumentInformation()
        {
            // Zero marks that no committed document or file is recorded.
            LastCommittedDocumentFileId = 0;
            LastCommittedDocumentId = 0;
        }

        /// <summary>
        /// Used to update the record id for a specific table.
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="originalId"></param>
        /// <param name="newId"></param>
        public void UpdateDocumentRecordLinkRecordId(DramevioTableId tableId, int originalId, int newId)
        {
            if (DocumentLinks == null)
            {
                return;
            }

            foreach (var documentLink in DocumentLinks)
            {
                // Both the table and the old id must match, because the same record id can exist
                // in different tables.
                if (documentLink.TableId == tableId && documentLink.RecordId == originalId)
                    documentLink.RecordId = newId;
            }
        }

        /// <summary>
        /// Adds the committed document.
        /// </summary>
        /// <param name="document">The document.</param>
        public void AddCommittedDocument(IDocument document)
        {
            // The list is created on first use because it starts null and may be deserialized as
            // null.
            if (CommittedDocuments == null)
                CommittedDocuments = new List<Document>();

            CommittedDocuments.Add((Document) document);
        }

        /// <summary>
        /// Gets the committed documents.
        /// </summary>
        /// <returns></returns>
        public List<IDocument> GetCommittedDocuments()
        {
            // Null is returned rather than an empty list when nothing was ever committed, so
            // callers must check for null.
            if (CommittedDocuments == null)
                return null;

            // A new list is returned, so callers can change it without touching the stored list;
            // the documents themselves are shared.
            return new List<IDocument>(CommittedDocuments);
        }

        /// <summary>
        /// Adds the file path to delete after.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        public void AddFilePathToDeleteAfter(string filePath)
        {
            //Create the list if missing.
            if (DeleteAfterDocuments == null)
                DeleteAfterDocuments = new List<string>();

            //Ignore duplicates.
            if (DeleteAfterDocuments.Contains(filePath))
                return;

            // Paths are compared exactly as given, so the same file written with different case or
            // separators is added twice.
            DeleteAfterDocuments.Add(filePath);
        }
    }
}
