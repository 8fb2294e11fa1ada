/*
 * Manages documents, their stored file versions, their links to other records and an audit trail
 * of document activity, through four managers created on first use that share this instance's user
 * proxy, data proxy and option mode. Public operations such as attach, check out, check in, undo,
 * rollback, download and delete load a document, check its check-out state and do their writes
 * inside ExecuteIntoTransaction. Within those writes, SaveDocument stores the document and file
 * rows in a fixed order, and InsertDocumentActivityHistory adds an audit row and then sets or
 * clears the document's check-out fields. Check-out and download copies are written to local
 * folders, and check-in reads the check-out copy back as a new file version. A second path queues
 * items without saving them (isCommittingToDatabase false). CommitAllItems, CommitAllWorkSpaces or
 * GetNewSingleDocumentObjects later use those queued workspaces, and the two commit methods clear
 * every manager when they finish.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Transactions;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Enums.Mediator;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Dramevio.Mediator;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Every public operation goes through the lazily created managers below, so their lists and
    /// workspaces are the state shared between single calls and the batch methods. Single-document
    /// operations commit as they go. The batch methods instead work on whatever those managers have
    /// collected since the last ClearAll and CancelAll.
    /// </summary>
    public class DocumentSuperManager : BaseSuperManager, IDocumentSuperManager
    {
        /// <summary>
        /// Each of the four manager fields stays null until its property is first read. After that
        /// the same instance is reused, so items and workspaces pile up in it until they are
        /// cleared or cancelled.
        /// </summary>
        private IDocumentManager _documentManager;
        private IDocumentFileManager _documentFileManager;
        private IDocumentRecordLinkManager _documentRecordLinkManager;
        private IDocumentActivityHistoryManager _documentActivityHistoryManager;
        private readonly IBinaryDataHelper _binaryDataHelper;
        /// <summary>
        /// This field is static, so every constructor call overwrites it for all instances. The
        /// static CreateFileToOpen reads it, which means the temp folder it uses comes from the
        /// most recently constructed DocumentSuperManager.
        /// </summary>
        private static IApplicationDataManager _applicationDataManager;

        private IPermissionSetManager _permissionSetManager;

        /// <summary>
        /// Maps a document Id to the permission set resolved for it. It is created on the first
        /// lookup for a document that has a permission group, and entries are never removed while
        /// this instance lives.
        /// </summary>
        private Dictionary<int, IPermissionSet> _permissionSetDict;
        private IPermissionSet _defaultPermissionSet;


        /// <summary>
        /// Without an explicit option mode the base class is set up in Transaction mode, and every
        /// manager created later gets the same mode through ManagerOptionMode.
        /// </summary>
        public DocumentSuperManager(IBinaryDataHelper binaryDataHelper, IApplicationDataManager applicationDataManager, IUserProxy userProxy = null, Ixledor.Common.Interfaces.DataAccessObjects.IDataProxy dataProxy = null)
            : base(userProxy, dataProxy, Ixledor.Common.Lib.Enums.ManagerOptionMode.Transaction)
        {
            _binaryDataHelper = binaryDataHelper;
            _applicationDataManager = applicationDataManager;
        }

        /// <summary>
        /// Passes the caller's option mode, which may be null, straight to the base class instead
        /// of forcing Transaction mode.
        /// </summary>
        public DocumentSuperManager(IBinaryDataHelper binaryDataHelper, IApplicationDataManager applicationDataManager, IUserProxy userProxy, Ixledor.Common.Interfaces.DataAccessObjects.IDataProxy dataProxy,
            ManagerOptionMode? managerOptionMode)
            : base(userProxy, dataProxy, managerOptionMode)
        {
            _binaryDataHelper = binaryDataHelper;
            _applicationDataManager = applicationDataManager;
        }

        public IApplicationDataManager ApplicationDataManager
        {
            get { return _applicationDataManager; }
        }

        /// <summary>
        /// The first read creates a DocumentManager with this instance's binary data helper,
        /// proxies and option mode. Every later read returns that same object, so documents loaded
        /// or queued through it stay visible to every other method here.
        /// </summary>
        public IDocumentManager DocumentManager
        {
            get
            {
                return _documentManager == null
                        ? _documentManager = new DocumentManager(_binaryDataHelper, UserProxy, DataProxy, ManagerOptionMode)
                        : _documentManager;
            }
        }

        /// <summary>
        /// Created on first read in the same way as DocumentManager and also given the binary data
        /// helper. SaveDocument, check-out and the batch methods all share this one instance for
        /// their file workspaces.
        /// </summary>
        public IDocumentFileManager DocumentFileManager
        {
            get
            {
                return _documentFileManager == null
                        ? _documentFileManager = new DocumentFileManager(_binaryDataHelper, UserProxy, DataProxy, ManagerOptionMode)
                        : _documentFileManager;
            }
        }

        /// <summary>
        /// Link manager created on first read. Links made by CreateDocumentRecordLinks, including
        /// the ones queued through CommitNonSave, collect here until CommitAllItems or
        /// CommitAllWorkSpaces handles them.
        /// </summary>
        public IDocumentRecordLinkManager DocumentRecordLinkManager
        {
            get
            {
                return _documentRecordLinkManager == null
                        ? _documentRecordLinkManager = new DocumentRecordLinkManager(UserProxy, DataProxy, ManagerOptionMode)
                        : _documentRecordLinkManager;
            }
        }

        /// <summary>
        /// Audit manager created on first read. InsertDocumentActivityHistory creates one insert
        /// workspace in it for each audited activity.
        /// </summary>
        public IDocumentActivityHistoryManager DocumentActivityHistoryManager
        {
            get
            {
                return _documentActivityHistoryManager == null
                        ? _documentActivityHistoryManager = new DocumentActivityHistoryManager(UserProxy, DataProxy, ManagerOptionMode)
                        : _documentActivityHistoryManager;
            }
        }

        /// <summary>
        /// Gives the reading text of the last file item, falling back to its search text. Null when
        /// no file manager has been created yet or when it holds no items.
        /// </summary>
        public string LastCommittedText
        {
            get
            {
                // Reads the field rather than the DocumentFileManager property, so asking for the
                // text never creates a manager as a side effect.
                if (_documentFileManager == null) return null;
                if (_documentFileManager.Count == 0) return null;
                // With three file items this reads index 2, the one added most recently to the
                // manager's list.
                var fileObject = _documentFileManager.Items[_documentFileManager.Count - 1];
                return fileObject.ReadingText ?? fileObject.SearchText;
            }
        }

        /// <summary>
        /// When set, CreateDocumentRecordLinks writes links even for a document whose Id is still
        /// zero or below.
        /// </summary>
        public bool IsCreatingForXml { get; set; }

        /// <summary>
        /// Throws when the document has no stored file. Otherwise the private overload builds the
        /// path and creates the check-out folder on disk as a side effect.
        /// </summary>
        public string GetCheckOutFilePath(IDocument document)
        {
            if (!document.DocumentFileId.HasValue)
                throw new ArgumentNullException("document.DocumentFileId");

            return GetCheckOutFilePath(ApplicationDataManager, document.DocumentFileId.Value, document.FileName);
        }

        /// <summary>
        /// Prefers the newest Resume that has search text over any Cv. A tie on CreatedDateTime
        /// keeps the item that came first.
        /// </summary>
        public IDocument GetLatestCvDocumentWithCvSearchText()
        {
            IDocument resume = null;
            IDocument cv = null;

            // Example: Resumes with search text dated 10:00 and 11:00 plus a Cv dated 12:00 give
            // the 11:00 Resume. The Cv is returned only when no Resume has search text.
            foreach (var doc in DocumentManager.Items)
            {
                if (string.IsNullOrEmpty(doc.SearchText))
                    continue;

                if (doc.RecordType == DocumentType.Resume)
                {
                    // The negated less-than skips a document whose date is equal or earlier, so
                    // only a strictly newer one replaces the current pick.
                    if (resume != null &&
                        !(resume.CreatedDateTime < doc.CreatedDateTime))
                        continue;

                    resume = doc;
                }
                else if (doc.RecordType == DocumentType.Cv)
                {
                    if (cv != null &&
                        !(cv.CreatedDateTime < doc.CreatedDateTime))
                        continue;

                    cv = doc;
                }
            }

            return resume ?? cv;
        }

        /// <summary>
        /// The cache is keyed by document Id, not by group Id, so a document whose group changes
        /// keeps the set it got first. A group that cannot be resolved falls back to the default
        /// set.
        /// </summary>
        public IPermissionSet GetPermissionLevelForDocument(IDocument document)
        {
            // A document without a permission group gets the shared default set, and that result
            // is not cached.
            if (!document.PermissionGroupId.HasValue)
                return DefaultPermissionSet;

            //Initialize dictionary
            if (_permissionSetDict != null)
            {
                // A cache hit returns the stored set without asking the permission manager again,
                // even if the document's group has changed since.
                if (_permissionSetDict.ContainsKey(document.Id))
                    return _permissionSetDict[document.Id];
            }
            else
            {
                _permissionSetDict = new Dictionary<int, IPermissionSet>();
            }

            // Example: group 4 resolves to its set, which is then cached under the document Id. If
            // group 4 resolves to null, the default set is cached instead.
            var permissionSet = PermissionSetManager.GetPermissionSetForGroupId(document.PermissionGroupId.Value) ?? DefaultPermissionSet;

            //Remember
            _permissionSetDict.Add(document.Id, permissionSet);

            return permissionSet;
        }

        private IPermissionSet DefaultPermissionSet
        {
            // Built once for each DocumentSuperManager. Every document without a group, or with a
            // group that cannot be resolved, receives this same object.
            get { return _defaultPermissionSet ?? (_defaultPermissionSet = new PermissionSet()); }
        }

        private IPermissionSetManager PermissionSetManager
        {
            // Resolved from the IoC container on first use rather than injected, so the container
            // must be able to resolve IPermissionSetManager before any document with a group is
            // checked.
            get { return _permissionSetManager ?? (_permissionSetManager = IoC.Resolve<IPermissionSetManager>()); }
        }

        /// <summary>
        /// Reads the bytes and the modified time from disk and keeps only the file name, so
        /// "folder\cv.docx" stores "cv.docx". The document's IsDefault flag is copied onto the file
        /// before the private overload saves both.
        /// </summary>
        public bool AttachNewDocument(IWorkspace<IDocument> documentWorkspace, string sourceFilePath, IEnumerable<ITableRecordId> tableRecordLinks, bool includeSearchText = false, bool includeReadingText = false, string fileText = null, DramevioTableId tableId = DramevioTableId.Undefined, int? recordId = null, bool isCommittingToDatabase = true)
        {
            documentWorkspace.Item.FileName = Path.GetFileName(sourceFilePath);
            var documentFile = new DocumentFile
            {
                FileContent = FileIoHelper.GetBytesFromFile(sourceFilePath),
                FileDateTime = FileIoHelper.GetFileModifiedTime(sourceFilePath),
                IsDefault = documentWorkspace.Item.IsDefault
            };

            return AttachNewDocument(documentWorkspace, documentFile, tableRecordLinks, includeSearchText, includeReadingText, fileText, tableId, recordId, isCommittingToDatabase);
        }

        public bool AttachNewDocument(IDocument document, string sourceFilePath, IEnumerable<ITableRecordId> tableRecordLinks, bool includeSearchText = false,
            bool includeReadingText = false, string fileText = null, DramevioTableId tableId = DramevioTableId.Undefined, int? recordId = null, bool isCommittingToDatabase = true)
        {
            // Wraps the plain document in an insert workspace, so the document is always saved as
            // a new row.
            var workspace = DocumentManager.CreateWorkSpaceForInsert(document);

            return AttachNewDocument(workspace, sourceFilePath, tableRecordLinks, includeSearchText, includeReadingText, fileText, tableId, recordId, isCommittingToDatabase);
        }

        /// <summary>
        /// Unlike the path overload, this one does not copy IsDefault from the document, so the
        /// file keeps whatever value a new DocumentFile starts with.
        /// </summary>
        public bool AttachNewDocument(IWorkspace<IDocument> documentWorkspace, string fileName, byte[] fileContent, DateTime fileModifiedTime, IEnumerable<ITableRecordId> tableRecordLinks, bool includeSearchText = false,
            bool includeReadingText = false, string fileText = null, DramevioTableId tableId = DramevioTableId.Undefined, int? recordId = null, bool isCommittingToDatabase = true)
        {
            documentWorkspace.Item.FileName = fileName;

            var documentFile = new DocumentFile
            {
                FileContent = fileContent,
                FileDateTime = fileModifiedTime,
            };

            return AttachNewDocument(documentWorkspace, documentFile, tableRecordLinks, includeSearchText, includeReadingText, fileText, tableId, recordId, isCommittingToDatabase);
        }

        public bool AttachNewDocument(IDocument document, string fileName, byte[] fileContent, DateTime fileModifiedTime, IEnumerable<ITableRecordId> tableRecordLinks, bool includeSearchText = false,
            bool includeReadingText = false, string fileText = null)
        {
            // This overload takes no table, record or commit flag. It always commits to the
            // database, with tableId Undefined and recordId null as the fallbacks.
            var workspace = DocumentManager.CreateWorkSpaceForInsert(document);

            return AttachNewDocument(workspace, fileName, fileContent, fileModifiedTime, tableRecordLinks, includeSearchText, includeReadingText, fileText);
        }

        public IDocument AttachNewOrLinkDocument(int categoryListItemId, IFileAttachment fileAttachment, IList<ITableRecordId> tableRecordLinks)
        {
            IDocument document = null;
            
            // An existing DocumentId links that document as non-primary. Otherwise a new document
            // is attached from in-memory bytes or from a file path. Returns null on failure.
            var result = ExecuteIntoTransaction(() =>
            {
                // A DocumentId that is null, zero or below fails this test, so the attachment is
                // treated as a new file.
                if (fileAttachment.DocumentId > 0)
                {
                    document = DocumentManager.SelectFirst(fileAttachment.DocumentId.Value, false);
                    if (document == null)
                        return false;

                    // Changes the caller's link objects in place. A link added to an existing
                    // document is never primary, so DeleteOrUnlinkDocument later only unlinks it
                    // and never deletes the document through it.
                    foreach (var link in tableRecordLinks) { link.IsPrimary = false; }

                    if (!CreateDocumentRecordLinks(document.Id, tableRecordLinks))
                        return false;
                }
                else
                {
                    document = new Document { CategoryListItemId = categoryListItemId };
                    var ws = DocumentManager.CreateWorkSpaceForInsert(document);

                    // In-memory content takes precedence over FilePath. A missing original file
                    // date falls back to the current time.
                    var success = fileAttachment.FileContent != null
                        ? AttachNewDocument(ws, fileAttachment.FileName, fileAttachment.FileContent, fileAttachment.OriginalFileDateTime ?? DateTime.Now, tableRecordLinks)
                        : AttachNewDocument(ws, fileAttachment.FilePath, tableRecordLinks);
                    if (!success)
                        return false;

                    // The workspace item is returned because it holds the Id assigned by the save.
                    document = ws.Item;
                }

                return true;
            });

            // When any step returns false, the caller gets null even if the document variable had
            // already been set.
            return result ? document : null;
        }

        public IDocument CheckInDocument(int documentId, string details, bool extractSearchText = false, bool extractReadingText = false)
        {
            // The document is loaded fresh from the database. A missing document goes on as null
            // and is rejected by the null check in ValidateDocumentIsCheckedOut.
            var document = DocumentManager.SelectFirst(documentId, false);
            return CheckInDocument(document, details, extractSearchText, extractReadingText);
        }

        public IDocument CheckOutDocument(int documentId, string details)
        {
            var document = DocumentManager.SelectFirst(documentId, false);

            // A missing document does not throw. Instead the caller gets a resolved IDocument with
            // RecordStatus NotExist and can test for that.
            if (document == null)
            {
                document = IoC.Resolve<IDocument>();
                document.RecordStatus = RecordStatus.NotExist;
                return document;
            }

            return CheckOutDocument(ApplicationDataManager, document, details);
        }

        public bool DeleteDocument(int documentId)
        {
            return ExecuteIntoTransaction(() =>
            {
                // The delete workspace is built from a stub that carries only the Id, so the
                // document does not need to be loaded first.
                var workspace =
                    DocumentManager.CreateWorkSpaceForDelete(new Document { Id = documentId });
                if (!workspace.Commit())
                {
                    // A failed commit cancels the workspace so that it is not left pending in
                    // DocumentManager, and the loaded item is then kept.
                    workspace.Cancel();
                    return false;
                }
                // The loaded copy is removed only after a successful commit, so
                // DocumentManager.Items stays in line with the database.
                DocumentManager.RemoveItemById(documentId);
                return true;
            });
        }

        public bool DeleteCvDocument(int documentId, int personId)
        {
            var result = DeleteDocument(documentId);

            if (result)
            {
                // The person's CV search text is refreshed only after a successful delete. This
                // call runs after DeleteDocument's transaction, not inside it.
                DocumentFileManager.UpdateCvDocumentSearchText(personId);
            }

            return result;
        }

        /// <summary>
        /// Deleting through the primary link removes the whole document; any other link is just
        /// removed. Missing links count as success.
        /// </summary>
        public bool DeleteOrUnlinkDocument(int documentId, DramevioTableId tableId, int recordId)
        {
            return ExecuteIntoTransaction(() =>
            {
                //Verify there are more rows for links for this Document
                var links = DocumentRecordLinkManager.Select(documentId: documentId);
                // No links at all, or no link to this table and record, counts as success and
                // deletes nothing.
                if (links.Count == 0)
                    return true;

                var item = links.FirstOrDefault(i => i.TableId == tableId && i.RecordId == recordId);
                if (item == null)
                    return true;

                if (item.IsPrimary)
                {
                    // DeleteDocument opens its own ExecuteIntoTransaction inside this one and
                    // removes the document row.
                    return DeleteDocument(documentId);
                }

                // For a non-primary link, only that link row is deleted and the document and its
                // other links stay.
                var workspace = DocumentRecordLinkManager.CreateWorkSpaceForDelete(item);

                if (!workspace.Commit(true))
                    return false;

                return true;
            });
        }

        public bool MarkToDeleteDocument(int documentId, string details)
        {
            // The check-out status is read outside the transaction, and a checked-out document
            // throws before anything is marked.
            var document = DocumentManager.SelectCheckoutStatus(documentId);
            ValidateDocumentIsNotCheckedOut(document);

            return ExecuteIntoTransaction(() =>
            {
                // The document is marked rather than removed, and the audit row with
                // MarkedToDelete is written in the same transaction.
                if (!DocumentManager.CreateWorkSpaceForMarkToDelete(document).Commit(true))
                    return false;

                // AuditDocumentDeleted passes no document workspace, so the document's check-out
                // fields are left as they are.
                if (!AuditDocumentDeleted(document, details))
                    return false;

                return true;
            });
        }

        public IDocument DownloadDocumentByDocumentId(int documentId, string details, bool readOnly = true, string overrideFileName = null, string subDirectory = null, bool includeText = false)
        {
            // includeText is passed to the select, so the search and reading text are only loaded
            // when asked for.
            var document = DocumentManager.SelectDocumentForDownload(documentId: documentId, includeText: includeText);

            // A document with no stored file cannot be downloaded and is reported as a NotExist
            // placeholder, just like a missing document.
            if (document == null || document.DocumentFileId == null)
            {
                var newDocument = IoC.Resolve<IDocument>();
                newDocument.RecordStatus = RecordStatus.NotExist;
                return newDocument;
            }

            return DownloadDocument(document, null, details, readOnly, overrideFileName, subDirectory);
        }

        public IDocument DownloadDocumentByDocumentFileId(int documentFileId, string details, bool readOnly = true, string overrideFilename = null, string subDirectory = null, bool includeText = false)
        {
            // Looks up by file Id, so any version of a document can be downloaded, not only its
            // current one.
            var document = DocumentManager.SelectDocumentForDownload(documentFileId: documentFileId, includeText: includeText);

            if (document == null)
            {
                var newDocument = IoC.Resolve<IDocument>();
                newDocument.RecordStatus = RecordStatus.NotExist;
                return newDocument;
            }

            return DownloadDocument(document, null, details, readOnly, overrideFilename, subDirectory);
        }

        public IDocument ReCheckOutDocument(int documentId, string details)
        {
            var document = DocumentManager.SelectCheckoutStatus(documentId);
            // Uses the default user check, so only the user who checked the document out can
            // re-check it out.
            ValidateDocumentIsCheckedOut(document);

            // Re-check-out is only allowed once the local copy has gone; the check-out is undone
            // and then done again as one transaction.
            if (File.Exists(document.CheckedOutLocalFilePath))
                throw new InvalidOperationException("The checked out file still exist");

            var result = ExecuteIntoTransaction(() =>
            {
                // UndoCheckOut clears the check-out fields, and that is what lets the
                // CheckOutDocument call after it pass its not-checked-out check. Reversing these
                // two calls would throw.
                document = UndoCheckOut(document, details, validateCheckedOutUser: true);
                document = CheckOutDocument(ApplicationDataManager, document, details);
                // The path of the new check-out copy is on the returned document, in its
                // CheckedOutLocalFilePath.
                return document != null;
            });

            return result ? document : null;
        }

        public IDocument RollbackDocument(int documentId, int documentFileId, int? versionNumber, string details)
        {
            var documentFile = DocumentFileManager.SelectFirst(documentFileId, false);
            // The file must belong to the given document, otherwise the rollback could attach a
            // version from some other document.
            if (documentId != documentFile.DocumentId)
                throw new ArgumentException(string.Format("The documentFileId {0} passed is related to DocumentId {1} instead of {2}",
                    documentFileId, documentFile.DocumentId, documentId));

            // Example: version 3 with details "bad edit" gives "Rollback to version 3 - bad edit".
            // Blank details give "Rollback to version 3", and a null version leaves the number
            // empty.
            details = string.IsNullOrWhiteSpace(details)
                ? string.Format("Rollback to version {0}", versionNumber)
                : string.Format("Rollback to version {0} - {1}", versionNumber, details);

            // The check above has already shown that documentFile.DocumentId equals documentId, so
            // this loads the document the caller named.
            var document = DocumentManager.SelectFirst(documentFile.DocumentId, false);

            return RollbackDocument(document, documentFile, details);
        }

        public bool SaveDocumentRecordLink(int documentId, ICollection<IDocumentRecordLink> finalDocumentRecordLinkItems)
        {
            // The current links are read from the database and treated as the starting state for
            // the comparison with the caller's final list.
            var initialDocumentRecordLinkItems = DocumentRecordLinkManager.Select(documentId: documentId);

            return SaveDocumentRecordLink(initialDocumentRecordLinkItems, finalDocumentRecordLinkItems);
        }

        public bool SaveDocumentRecordLink(ICollection<IDocumentRecordLink> initialDocumentRecordLinkItems, ICollection<IDocumentRecordLink> finalDocumentRecordLinkItems)
        {
            return ExecuteIntoTransaction(() =>
            {
                // BuildLinksWorkSpaces from the base class compares the initial and final
                // collections using Equivalent<IDocumentRecordLink>. The workspaces it returns are
                // committed in order, and the first failure stops the loop and returns false.
                var workspaces = BuildLinksWorkSpaces(DocumentRecordLinkManager, initialDocumentRecordLinkItems, finalDocumentRecordLinkItems, new Equivalent<IDocumentRecordLink>());

                foreach (var workspace in workspaces)
                {
                    if (!workspace.Commit(true))
                        return false;
                }

                return true;
            });
        }

        public IDocument UndoCheckOutDocumentByCheckedOutUser(int documentId, string details)
        {
            var document = DocumentManager.SelectFirst(documentId, false);

            // Requires the current user to be the one who checked the document out.
            return UndoCheckOut(document, details, validateCheckedOutUser: true);
        }

        public IDocument UndoCheckOutDocumentByAdministrator(int documentId, string details)
        {
            var document = DocumentManager.SelectFirst(documentId, false);

            // Skips the owner check, so any user can undo someone else's check-out, but the
            // document must still be checked out.
            return UndoCheckOut(document, details, validateCheckedOutUser: false);
        }

        public bool UpdateSearchTextForDocument(IDocument document, string searchText)
        {
            // The text is written by document Id through the file manager. No audit row is written
            // and no file version is created.
            return DocumentFileManager.UpdateSearchText(document.Id, searchText);
        }

        public bool AddRecordImageDocument(string name, int documentCategoryId, string fileName, byte[] imageBytes, DramevioTableId tableId, int recordId, bool isDefault = true)
        {
            var newDocument = new Document
            {
                Name = name,
                CategoryListItemId = documentCategoryId,
                IsDefault = isDefault
            };

            // The image is linked as primary to the given record, with the current time as its
            // file date and no search or reading text.
            return AttachNewDocument(newDocument, fileName, imageBytes, DateTime.Now,
                new List<ITableRecordId> { new TableRecordId { TableId = tableId, RecordId = recordId, IsPrimary = true} });
        }

        /// <summary>
        /// Copies the seven check-out fields that SetDocumentAsCheckedOut fills and
        /// ResetDocumentCheckOut clears, so a stale copy can be brought up to date from a fresh
        /// one.
        /// </summary>
        public void UpdateDocumentCheckOut(IDocument target, IDocument source)
        {
            target.CheckedOutDocumentActivityHistoryId = source.CheckedOutDocumentActivityHistoryId;
            target.CheckedOutUserId = source.CheckedOutUserId;
            target.CheckedOutUserFirstName = source.CheckedOutUserFirstName;
            target.CheckedOutUserLastName = source.CheckedOutUserLastName;
            target.CheckedOutLocalFilePath = source.CheckedOutLocalFilePath;
            target.CheckedOutMachineName = source.CheckedOutMachineName;
            target.CheckedOutDateTime = source.CheckedOutDateTime;
        }

        public bool UpdateDocumentFileContent(int documentId, string fileName)
        {
            return ExecuteIntoTransaction(() =>
            {
                var document = DocumentManager.SelectFirst(documentId, false);
                // Returns false when the document is missing or has no stored file.
                if (document?.DocumentFileId == null) return false;

                var documentFile = DocumentFileManager.SelectFirst(document.DocumentFileId.Value, false);
                // The current file row is modified in place, so no new version is created and no
                // audit row is written.
                var workspace = DocumentFileManager.CreateWorkSpaceForModification(documentFile);
                workspace.Item.FileContent = FileIoHelper.GetBytesFromFile(fileName);
                workspace.Item.FileDateTime = FileIoHelper.GetFileModifiedTime(fileName);
                documentFile.FileSize = workspace.Item.FileContent.LongLength;

                return workspace.Commit(true);
            });
        }

        public bool UpdateImageDocumentFileContent(int documentId, byte[] fileContent, string fileName)
        {
            return ExecuteIntoTransaction(() =>
            {
                var document = DocumentManager.SelectFirst(documentId, false);
                if (document?.DocumentFileId == null) return false;
                // Null content is rejected before anything is written.
                if (fileContent == null) return false;

                // The document is renamed first, and the file content is written only if that
                // commit succeeds. Both writes share one transaction.
                var workspace = DocumentManager.CreateWorkSpaceForModification(document);
                workspace.Item.FileName = fileName;
                var result = workspace.Commit(true);
                if (result)
                {
                    var documentFile = DocumentFileManager.SelectFirst(document.DocumentFileId.Value, false);
                    var filewWrkspace = DocumentFileManager.CreateWorkSpaceForModification(documentFile);
                    filewWrkspace.Item.FileContent = fileContent;
                    filewWrkspace.Item.FileDateTime = DateTime.Now;
                    documentFile.FileSize = filewWrkspace.Item.FileContent.LongLength;
                    result = filewWrkspace.Commit(true);
                }
                return result;
            });
        }

        public byte[] LoadDocumentFileContent(int documentId)
        {
            var document = DocumentManager.SelectFirst(documentId, false);
            // Returns null, rather than throwing, when the document is missing or has no stored
            // file.
            if (document?.DocumentFileId == null) return null;

            // includePlainText false skips the search and reading text, so only the bytes are
            // fetched.
            return DocumentFileManager.SelectFirst(document.DocumentFileId.Value, true, includePlainText: false).FileContent;
        }

        /// <summary>
        /// A default document of the type wins over the newest one; if several are default, the
        /// last one in the list wins.
        /// </summary>
        public IDocument GetLatestDocumentByType(DocumentType documentType)
        {
            IDocument defaultDocument = null;
            IDocument document = null;

            foreach (var doc in DocumentManager.Items)
            {
                if (doc.RecordType == documentType)
                {
                    // Example: documents of the type dated 09:00, 10:00 and 11:00, with only the
                    // 09:00 one default, give the 09:00 one. With no default they give the 11:00
                    // one.
                    if (document == null || document.CreatedDateTime < doc.CreatedDateTime)
                    {
                        document = doc;
                    }

                    if (doc.IsDefault)
                        defaultDocument = doc;
                }
            }

            return defaultDocument ?? document;
        }

        public bool UpdateDocumentAsCvDocument(int documentId, DocumentType documentType)
        {
            // The loaded list is tried first, and the database only when the document is not
            // loaded.
            var document = DocumentManager.ItemById(documentId);

            if (document == null)
            {
                document = DocumentManager.SelectFirst(documentId, false);
                if (document == null)
                    return false;
            }

            // Returns false when the document is missing or already has the given type, and true
            // otherwise. Nothing is changed or saved here.
            if (document.RecordType == documentType)
                return false;

            return true;
        }

        public void CancelAll()
        {
            // Reading the properties creates any manager that does not exist yet, so all four are
            // called every time.
            DocumentManager?.CancelAll();
            DocumentRecordLinkManager?.CancelAll();
            DocumentFileManager?.CancelAll();
            DocumentActivityHistoryManager?.CancelAll();
        }

        public void ClearAll()
        {
            // Goes through the properties and so creates missing managers, unlike ClearAllLists
            // below, which uses the fields and skips managers that were never created.
            DocumentManager?.ClearAllLists();
            DocumentRecordLinkManager?.ClearAllLists();
            DocumentFileManager?.ClearAllLists();
            DocumentActivityHistoryManager?.ClearAllLists();
        }

        public void RemoveAll(DramevioTableId tableId, int recordId, bool isCommittingToDatabase)
        {
            // Only the document of the first loaded link matching this table and record is
            // removed. Other documents linked to the same record are left alone.
            var link = DocumentRecordLinkManager.FirstOrDefault(x => x.TableId == tableId && x.RecordId == recordId);
            if (link == null)
                return;

            // The loaded copy is preferred so that changes already queued against it are the ones
            // deleted. The database is only a fallback.
            var document = DocumentManager.ItemById(link.DocumentId) ?? DocumentManager.SelectFirst(link.DocumentId, false) ;
            if (document == null)
                return;

            // Items that are new, or deletions that are committed straight away, are dropped from
            // the lists. Otherwise a delete workspace is queued for the batch commit.
            if (isCommittingToDatabase || document.IsNew)
            {
                // When committing straight away, the document is handed to DeleteItem. A new
                // document never reached the database, so it only needs to leave the lists.
                DocumentManager.DeleteItem(document);
            }
            else
            {
                DocumentManager.CreateWorkSpaceForDelete(document);
            }

            if (document.DocumentFileId.HasValue)
            {
                // The file is found in the same way as the document, first in the loaded list and
                // then in the database.
                var documentFile = DocumentFileManager.ItemById(document.DocumentFileId.Value) ?? DocumentFileManager.SelectFirst(document.DocumentFileId.Value, false) ;

                if (documentFile != null)
                {
                    if (isCommittingToDatabase || documentFile.IsNew)
                    {
                        DocumentFileManager.DeleteItem(documentFile);
                    }
                    else
                    {
                        DocumentFileManager.CreateWorkSpaceForDelete(documentFile);
                    }
                }
            }

            var listOfLinkerRecords =
                DocumentRecordLinkManager.Items.Where(x => x.DocumentId == document.Id).ToList();

            // If no links are loaded, they are read from the database so that none are left
            // pointing at the deleted document.
            if (listOfLinkerRecords.Count == 0)
            {
                listOfLinkerRecords.AddRange(DocumentRecordLinkManager.Select(documentId: document.Id));
            }

            foreach (var linkedRecord in listOfLinkerRecords)
            {
                if (isCommittingToDatabase || linkedRecord.IsNew)
                {
                    DocumentRecordLinkManager.DeleteItem(linkedRecord);
                }
                else
                {
                    DocumentRecordLinkManager.CreateWorkSpaceForDelete(linkedRecord);
                }
            }
        }

        public bool CommitAllItems()
        {
            // Moves pending items into workspaces first, so the snapshots below also contain items
            // that were only added to the lists.
            DocumentManager.MoveUncommittedItemsToWorkspaces();
            DocumentRecordLinkManager.MoveUncommittedItemsToWorkspaces();
            DocumentFileManager.MoveUncommittedItemsToWorkspaces();

            // The workspace lists are copied so the commits below can change the managers without
            // disturbing these loops.
            var listOfWorkSpaces = DocumentManager.WorkSpaces.ToList();
            var listOfFileWorkSpaces = DocumentFileManager.WorkSpaces.ToList();
            var listOfLinkWorkSpaces = DocumentRecordLinkManager.WorkSpaces.ToList();

            // Deletions go first, documents and then links, so that the insert loop below sees
            // only items that are still live.
            foreach (var workSpace in listOfWorkSpaces.Where(obj => obj.Mode >= WorkspaceAction.Delete))
            {
                workSpace.Commit(true);
            }

            foreach (var workSpace in listOfLinkWorkSpaces.Where(obj => obj.Mode >= WorkspaceAction.MarkForDeletion))
            {
                workSpace.Commit(true);
            }

            // Each pending document is saved only if it has a matching file workspace; otherwise
            // it is skipped. Ids are zeroed so the save goes through as a fresh insert.
            foreach (var doc in listOfWorkSpaces.Where(obj => obj.Mode != WorkspaceAction.MarkForDeletion && obj.Mode != WorkspaceAction.Delete))
            {
                // Documents and files are matched on document Id before the Ids are zeroed below,
                // so that match has to come first.
                var fileWorkspace = listOfFileWorkSpaces.FirstOrDefault(x => x.Item.DocumentId == doc.Item.Id);

                if (fileWorkspace == null)
                    continue;

                var linkWorkspaces =
                    listOfLinkWorkSpaces.Where(x => x.Item.DocumentId == doc.Item.Id).ToList();

                doc.Item.Id = 0;
                doc.Item.DocumentFileId = null;
                fileWorkspace.Item.Id = 0;
                fileWorkspace.Item.DocumentId = 0;

                // SaveDocument with its default commit flag writes the document and file rows and
                // gives the document a real Id.
                if (!SaveDocument(doc, fileWorkspace))
                    return false;

                foreach (var linkWorkspace in linkWorkspaces)
                {
                    // A negative DocumentId marks a link made against a document that has not been
                    // saved yet; it takes the Id of the document inserted just before.
                    if (linkWorkspace.Item.DocumentId < 0)
                        linkWorkspace.Item.DocumentId = DocumentManager.LastCommittedId;

                    if (!linkWorkspace.Commit())
                        return false;
                }

                // A primary link gives the document its TableId and RecordId and triggers a
                // mediator message, Attached for new documents and Modified otherwise. Documents
                // without a primary link are saved silently.
                var primaryLink = linkWorkspaces.FirstOrDefault(x => x.Item.IsPrimary);
                if (primaryLink != null)
                {
                    doc.Item.TableId = primaryLink.Item.TableId;
                    doc.Item.RecordId = primaryLink.Item.RecordId;

                    IoC.Resolve<IDramevioMediatorMessageService>().SendRecordActionMessage(
                        this,
                        DramevioTableId.Document,
                        doc.Item,
                        primaryLink.Item.TableId,
                        primaryLink.Item.RecordId,
                        doc.Mode == WorkspaceAction.New ? RecordActionMessageType.Attached : RecordActionMessageType.Modified);
                }
            }

            // Link workspaces that were already committed in the loop above are committed again
            // here, together with any left over. Commit results are not checked in this pass.
            if (listOfLinkWorkSpaces.Count > 0)
            {
                foreach (var linkWorkspace in listOfLinkWorkSpaces)
                {
                    linkWorkspace.Commit();
                }
            }
            // ClearAll runs before CancelAll, and together they leave every manager empty once a
            // batch is done.
            ClearAll();
            CancelAll();

            return true;
        }

        /// <summary>
        /// Commits in the order documents, files, links, and stops at the first failure without
        /// clearing anything.
        /// </summary>
        public bool CommitAllWorkSpaces()
        {
            if (!DocumentManager.CommitAll())
                return false;

            if (!DocumentFileManager.CommitAll())
                return false;

            if (!DocumentRecordLinkManager.CommitAll())
                return false;

            ClearAll();
            CancelAll();

            return true;
        }

        /// <summary>
        /// The document is read fresh from the database and merged into the loaded list, so the
        /// loaded list reflects its current stored state. A missing document returns false.
        /// </summary>
        public bool ReloadDocument(int documentId)
        {
            var document = DocumentManager.SelectFirst(documentId, false);

            if (document == null)
                return false;

            DocumentManager.MergeItem(document);

            return true;
        }

        public bool RenameDocumentFileName(int documentId, string name, string newFileName)
        {
            return DocumentManager.RenameDocumentFileName(documentId, name, newFileName);
        }

        /// <summary>
        /// Links whose document is not among the loaded items are committed on their own first;
        /// links with a loaded document go through CommitAllItems.
        /// </summary>
        public bool SaveOrCommitAllItemsAndWorkSpaces()
        {
            var documentRecordLinks = new List<IDocumentRecordLink>();
            foreach (var documentRecordLink in DocumentRecordLinkManager.Items)
            {
                // All is true for an empty Items list, so when no documents are loaded every link
                // is committed here on its own.
                if (DocumentManager.Items.All(x => x.Id != documentRecordLink.DocumentId))
                {
                    documentRecordLinks.Add(documentRecordLink);
                }
            }

            foreach (var documentRecordLink in documentRecordLinks)
            {
                DocumentRecordLinkManager.CreateWorkSpace(documentRecordLink).Commit();
            }

            return CommitAllItems();
        }

        public bool IsLinkMarkedForDeletion(IDocumentRecordLink link)
        {
            // A link counts as marked only if a workspace exists for its Id in Delete or
            // MarkForDeletion mode. A link with no workspace returns false.
            var documentLinkWorkSpace = DocumentRecordLinkManager.GetWorkSpaceByWorkItemId(link.Id);
            return documentLinkWorkSpace != null &&
                   (documentLinkWorkSpace.Mode == WorkspaceAction.Delete || documentLinkWorkSpace.Mode == WorkspaceAction.MarkForDeletion);
        }

        /// <summary>
        /// If the given record holds the primary link, every committed link and the document itself
        /// are marked for deletion. Otherwise only the link to that record is marked. Items not yet
        /// committed are simply removed from the lists.
        /// </summary>
        public bool SetDocumentForDelete(int documentId, DramevioTableId forTableId, int forRecordId)
        {
            // Only documents already loaded are handled. Nothing is read from the database, so an
            // unloaded document returns false.
            var document = DocumentManager.ItemById(documentId);

            if (document == null)
                return false;

            var documentRecordLinks =
                DocumentRecordLinkManager.Items.Where(obj => obj.DocumentId == documentId).ToList();

            var foundPrimary = false;
            // Example: with a primary link to (Person, 5) and another link to (Job, 7), calling
            // for Person 5 marks both links and the document, while calling for Job 7 marks only
            // the Job link.
            foreach (var documentRecordLink in documentRecordLinks)
            {
                if (documentRecordLink.TableId != forTableId ||
                    documentRecordLink.RecordId != forRecordId ||
                    !documentRecordLink.IsPrimary)
                    continue;

                foundPrimary = true;
                break;
            }

            foreach (var documentRecordLink in documentRecordLinks)
            {
                // Links not yet saved are dropped from the list whichever record they point to,
                // because there is no row to delete.
                if (documentRecordLink.IsNew)
                {
                    DocumentRecordLinkManager.RemoveItem(documentRecordLink);
                    continue;
                }

                if (foundPrimary ||
                    (documentRecordLink.TableId == forTableId &&
                     documentRecordLink.RecordId == forRecordId))
                {
                    DocumentRecordLinkManager.CreateWorkSpaceForDelete(documentRecordLink);
                }
            }

            // A new document is dropped from the list even when the given record held no primary
            // link.
            if (document.IsNew)
                DocumentManager.RemoveItem(document);
            else if (foundPrimary)
                DocumentManager.CreateWorkSpaceForDelete(document);

            return true;
        }

        /// <summary>
        /// Links that still carry a placeholder RecordId (zero or below) are given the parent
        /// record's Id, both in workspaces and in loose items, before the batch commit.
        /// </summary>
        public bool CommitAllWithPrimaryRecordId(int recordId)
        {
            DocumentRecordLinkManager.MoveUncommittedItemsToWorkspaces();

            // Example: with recordId 120, a queued link with RecordId -1 or 0 becomes 120. The
            // link's table is not checked, so every placeholder link gets the same record.
            foreach (var workSpace in DocumentRecordLinkManager.WorkSpaces)
            {
                if (workSpace.Item.RecordId <= 0)
                    workSpace.Item.RecordId = recordId;
            }

            // Loose items are updated as well, because the workspaces above only include items
            // that MoveUncommittedItemsToWorkspaces moved.
            foreach (var item in DocumentRecordLinkManager.Items)
            {
                if (item.RecordId <= 0)
                {
                    item.RecordId = recordId;
                }
            }

            return CommitAllItems();
        }

        /// <summary>
        /// Builds insert objects from pending workspaces. Throws when a document has no type, no
        /// category, no file or no file content. A missing link is replaced by a primary link built
        /// from tableId and recordId, unless tableId is Undefined.
        /// </summary>
        public List<ISingleInsertDocumentObject> GetNewSingleDocumentObjects(
            DramevioTableId tableId = DramevioTableId.Undefined,
            int recordId = 0)
        {
            var documentObjectList = new List<ISingleInsertDocumentObject>();

            // The items are only moved into workspaces. Nothing is committed or cleared here, so
            // the workspaces stay pending after the objects are built.
            DocumentManager.MoveUncommittedItemsToWorkspaces();
            DocumentRecordLinkManager.MoveUncommittedItemsToWorkspaces();
            DocumentFileManager.MoveUncommittedItemsToWorkspaces();

            foreach (var doc in DocumentManager.WorkSpaces.Select(obj => obj.Item))
            {
                if (doc.RecordType == DocumentType.Undefined)
                    throw new Exception("Document.RecordType cannot be undefined.");

                if (doc.CategoryListItemId <= 0)
                    throw new Exception("Document.CategoryListItemId must have a value.");

                // Only the first file workspace whose DocumentId matches is used, so each document
                // gets exactly one file in its insert object.
                var docFile =
                    DocumentFileManager.WorkSpaces.FirstOrDefault(obj => obj.Item.DocumentId == doc.Id)?.Item;

                if (docFile == null)
                {
                    throw new Exception("GetNewSingleDocumentObjects() could not find the document file object relating to the given document");
                }

                var docLinks =
                    DocumentRecordLinkManager.WorkSpaces.Select(obj => obj.Item).Where(obj => obj.DocumentId == doc.Id)
                        .ToList();

                if (docLinks == null || docLinks.Count == 0)
                {
                    if (tableId == DramevioTableId.Undefined)
                    {
                        throw new Exception("GetNewSingleDocumentObjects() could not find the document record links relating to the given document");
                    }
                    // Example: tableId Person and recordId 5 give one primary link (Person, 5) for
                    // a document that has no queued links.
                    docLinks.Add(new DocumentRecordLink
                    {
                        DocumentId = doc.Id,
                        TableId = tableId,
                        RecordId = recordId,
                        IsPrimary = true
                    });
                }
                // This check runs after the link fallback, so a document without content throws
                // even when a fallback link was just added.
                if (docFile.FileContent == null)
                    throw new Exception("GetNewSingleDocumentObjects() must have docFile.FileContent assigned");


                // The file's name is used first, then the document's. Content and header are
                // packed by the binary data helper and Base64 encoded, and the file's IsDefault,
                // dates, size, versions and text are copied across.
                var insertDocObject = new SingleDocumentInsertObject
                {
                    Name = doc.Name,
                    CategoryListItemId = doc.CategoryListItemId,
                    Description = doc.Description,
                    TemplateType = doc.TemplateType,
                    OwnerUserId = doc.OwnerUserId,
                    OutlookId = doc.OutlookId,
                    FileName = docFile.FileName ?? doc.FileName,
                    IsDefault = docFile.IsDefault,
                    Base64FileContent = docFile.FileContent == null ? null : _binaryDataHelper.Pack(docFile.FileContent, true, true).ToBase64String(),
                    Base64FileHeader = docFile.FileHeader == null ? null : _binaryDataHelper.Pack(docFile.FileHeader, true, true).ToBase64String(),
                    CompressionVersion = docFile.CompressionVersion,
                    EncryptionVersion = docFile.EncryptionVersion,
                    FileDateTime = docFile.FileDateTime,
                    FileSize = docFile.FileSize,
                    SearchText = docFile.SearchText,
                    ReadingText = docFile.ReadingText
                };

                foreach (var docLink in docLinks)
                {
                    // Each link is cloned, so later changes to the queued link workspaces do not
                    // affect the built objects.
                    insertDocObject.DocumentRecordLinks.Add(docLink.Clone(false));
                }

                documentObjectList.Add(insertDocObject);
            }

            return documentObjectList;
        }

        public bool SetDocumentRecordLinkForDelete(int documentId, DramevioTableId linkedTableId, int linkedRecordId)
        {
            return DocumentRecordLinkManager.SetDocumentRecordLinkForDelete(documentId, linkedTableId, linkedRecordId);
        }

        public void ClearAllLists()
        {
            // Uses the fields, so managers that were never created stay uncreated, unlike
            // ClearAll.
            _documentManager?.ClearAllLists();
            _documentFileManager?.ClearAllLists();
            _documentRecordLinkManager?.ClearAllLists();
            _documentActivityHistoryManager?.ClearAllLists();
        }

        /// <summary>
        /// Text is applied only when fileText is non-empty; a flag that is off clears the matching
        /// field. Record fields fall back to tableId and recordId only when no links are given.
        /// </summary>
        private bool AttachNewDocument(IWorkspace<IDocument> documentWorkspace, IDocumentFile documentFile, IEnumerable<ITableRecordId> tableRecordLinks, bool includeSearchText = false,
            bool includeReadingText = false, string fileText = null, DramevioTableId tableId = DramevioTableId.Undefined, int? recordId = null, bool isCommittingToDatabase = true)
        {
            if (includeReadingText || includeSearchText)
            {
                if (!string.IsNullOrEmpty(fileText))
                {
                    // Example: search on, reading off and fileText "abc" give SearchText "abc" and
                    // ReadingText null on both the file and the document. An empty fileText leaves
                    // both fields as they were.
                    documentFile.SearchText = includeSearchText
                        ? fileText
                        : null;
                    documentFile.ReadingText = includeReadingText
                        ? fileText
                        : null;

                    documentWorkspace.Item.SearchText = documentFile.SearchText;
                    documentWorkspace.Item.ReadingText = documentFile.ReadingText;
                }
            }

            var result = ExecuteIntoTransaction(() =>
            {
                //Default from parameters
                if (tableRecordLinks == null || tableRecordLinks.FirstOrDefault() == null)
                {
                    documentWorkspace.Item.TableId = tableId;
                    documentWorkspace.Item.RecordId = recordId;
                }

                // The document and file are saved before the links, because the links need the
                // document's Id.
                if (!SaveDocument(documentWorkspace, documentFile, isCommittingToDatabase))
                    return false;

                // A null link list skips link creation and counts as success.
                if (tableRecordLinks != null &&
                    !CreateDocumentRecordLinks(documentWorkspace.Item.Id, tableRecordLinks, isCommittingToDatabase))
                    return false;

                return true;
            });

            return result;
        }

        /// <summary>
        /// In batch mode an unsaved document can still have an Id of zero or below. Links for it
        /// are then only written when IsCreatingForXml is set.
        /// </summary>
        protected bool CreateDocumentRecordLinks(int documentId, IEnumerable<ITableRecordId> tableRecordLinks, bool isCommittingToDatabase = true)
        {
            // A document Id of zero or below means the document has not been saved, so no links
            // are written, except when building for XML.
            if (documentId <= 0 && !IsCreatingForXml)
                return true;

            // Links are written one at a time, and the first failure returns false. Links already
            // written or queued before it stay in the manager.
            foreach (var tableRecordLink in tableRecordLinks)
            {
                var newLink = new DocumentRecordLink
                {
                    DocumentId = documentId,
                    TableId = tableRecordLink.TableId,
                    RecordId = tableRecordLink.RecordId,
                    IsPrimary = tableRecordLink.IsPrimary
                };

                var linkWorkspace = DocumentRecordLinkManager.CreateWorkSpaceForInsert(newLink);

                if (isCommittingToDatabase)
                {
                    if (!linkWorkspace.Commit(true))
                    {
                        return false;
                    }
                }
                else
                {
                    // CommitNonSave queues the link in the manager without writing it, so a later
                    // batch commit can save it.
                    if (!DocumentRecordLinkManager.CommitNonSave(linkWorkspace))
                        return false;
                }
            }

            return true;
        }

        protected virtual void CreateFileToCheckOut(IDocument document, IDocumentFile documentFile, string checkedOutLocalFilePath)
        {
            // The copy is written writable (isReadOnly false) so it can be edited before check-in.
            // Subclasses can override this to write the file differently.
            CreateFile(documentFile.FileContent, checkedOutLocalFilePath, documentFile.FileDateTime, false);
        }

        protected IDocument CheckInDocument(IDocument document, string details, bool extractSearchText = false, bool extractReadingText = false)
        {
            // Uses the default user check, so only the user who checked the document out can check
            // it in.
            ValidateDocumentIsCheckedOut(document);
            Check.Argument.IsNotEmpty(document.CheckedOutLocalFilePath, "document.CheckedOutLocalFilePath");

            // The local copy must still exist, because it is read back as the new file version.
            var filePath = document.CheckedOutLocalFilePath;

            if (!File.Exists(filePath))
                throw new FileNotFoundException("The document cannot be CheckedIn", filePath);

            // Every check-in builds a new DocumentFile from the local copy. SaveDocument then
            // picks insert or modify from that object's IsNew flag.
            var documentFile = CheckInDocumentFile(document);

            if (extractSearchText || extractReadingText)
            {
                // Text is extracted from the local file before saving, so the stored search and
                // reading text match the content being checked in.
                var text = IoC.Resolve<ICommonDocumentService>().ExtractPlainText(filePath);
                if (extractSearchText)
                {
                    document.SearchText = text;
                    documentFile.SearchText = text;
                }

                if (extractReadingText)
                {
                    document.ReadingText = text;
                    documentFile.ReadingText = text;
                }
            }

            // A modify workspace is used, so SaveDocument commits the document row in full with
            // its new file Id.
            var documentWorkspace = DocumentManager.CreateWorkSpaceForModification(document);

            var result = ExecuteIntoTransaction(() =>
            {
                // The file is saved before the audit. The CheckedIn audit then deletes the local
                // copy, so that copy is removed only after its bytes are stored.
                if (!SaveDocument(documentWorkspace, documentFile))
                    return false;

                if (!AuditDocumentCheckedIn(documentWorkspace, details))
                    return false;

                return true;
            });

            return result ? documentWorkspace.Item : null;
        }

        protected virtual IDocumentFile CheckInDocumentFile(IDocument document)
        {
            var filePath = document.CheckedOutLocalFilePath;

            return new DocumentFile
            {
                FileContent = FileIoHelper.GetBytesFromFile(filePath),
                FileDateTime = FileIoHelper.GetFileModifiedTime(filePath),
            };
        }

        /// <summary>
        /// Writes the stored content to a per-file folder before the audit. A stale copy at that
        /// path is removed first, and the method throws if the copy is still there or if the new
        /// file cannot be created.
        /// </summary>
        protected IDocument CheckOutDocument(IApplicationDataManager applicationDataManager, IDocument document, string details)
        {
            ValidateDocumentIsNotCheckedOut(document);

            if (!document.DocumentFileId.HasValue)
                throw new ArgumentException("The document.DocumentFileId cannot be null");

            // Returns the document marked NotExist, rather than throwing, when its file row cannot
            // be found.
            var documentFile = DocumentFileManager.SelectFirst(document.DocumentFileId.Value, true);

            if (documentFile == null)
            {
                document.RecordStatus = RecordStatus.NotExist;
                return document;
            }

            // Example: file Id 42 and file name "report.pdf" give report.pdf inside a folder named
            // 00000042 under the check-out folder, and that folder is created on the way.
            var checkedOutLocalFilePath = GetCheckOutFilePath(applicationDataManager, document.DocumentFileId.Value, document.FileName);

            // DeleteCheckOutFileAndFolder returns quietly when the file is open, so the second
            // existence check is what turns a locked file into an error.
            if (File.Exists(checkedOutLocalFilePath))
            {
                DeleteCheckOutFileAndFolder(checkedOutLocalFilePath);

                if (File.Exists(checkedOutLocalFilePath))
                    throw new FileNotFoundException("The document file could not be created for this CheckedOut operation", checkedOutLocalFilePath);
            }

            CreateFileToCheckOut(document, documentFile, checkedOutLocalFilePath);

            if (!File.Exists(checkedOutLocalFilePath))
                throw new FileNotFoundException("The document file could not be created for this CheckedOut operation", checkedOutLocalFilePath);

            // The workspace is cancelled inside InsertDocumentActivityHistory once the check-out
            // fields are set on its item, so the caller gets those fields in memory only.
            var documentWorkspace = DocumentManager.CreateWorkSpaceForModification(document);

            var result = ExecuteIntoTransaction(() =>
            {
                if (!AuditDocumentCheckedOut(documentWorkspace, checkedOutLocalFilePath, details))
                    return false;

                return true;
            });

            // The returned item carries CheckedOutLocalFilePath and the other check-out fields. A
            // failed audit returns null, but the written copy stays on disk.
            return result ? documentWorkspace.Item : null;
        }

        /// <summary>
        /// Either the document or the file may be null, but not both. The file id used for the
        /// audit falls back in the order file, then document, then 0.
        /// </summary>
        protected IDocument DownloadDocument(IDocument document, IDocumentFile documentFile, string details, bool readOnly, string overrideFilename, string subDirectory)
        {
            if (document == null && documentFile == null)
                return null;

            string localFilePath = null;

            var result = ExecuteIntoTransaction(() =>
            {
                // The file is written inside the transaction, before the audit, so a failed audit
                // still leaves the downloaded copy in its temp folder.
                localFilePath = CreateFileToOpen(document, documentFile, readOnly, overrideFilename, subDirectory);

                // Example: with no file object and a document whose DocumentFileId is 9, the audit
                // records file Id 9.
                if (!AuditDocumentOpened(document, documentFile?.Id ?? document?.DocumentFileId ?? 0, localFilePath, details))
                    return false;

                // Download by file alone gets a resolved IDocument carrying only the file's
                // DocumentId and the local path.
                if (document == null)
                {
                    document = IoC.Resolve<IDocument>();
                    document.Id = documentFile?.DocumentId ?? 0;
                }

                document.LocalFilePath = localFilePath;

                return true;
            });

            if (result)
            {
                document.LocalFilePath = localFilePath;
            }

            return result ? document : null;
        }

        /// <summary>
        /// The document keeps its file versions and is simply re-pointed at an older DocumentFile.
        /// Rolling back to the current version throws.
        /// </summary>
        protected IDocument RollbackDocument(IDocument document, IDocumentFile documentFile, string details)
        {
            ValidateDocumentIsNotCheckedOut(document);

            // A document with no current file compares as different from any file Id, so the
            // rollback goes ahead.
            var documentFileId = document.DocumentFileId;

            if (documentFileId == documentFile.Id)
                throw new ArgumentException("Cannot Rollback to the same version");

            var documentWorkspace = DocumentManager.CreateWorkSpaceForModification(document);

            var result = ExecuteIntoTransaction(() =>
            {
                // Only the pointer changes. No file bytes are copied and no new version row is
                // created.
                documentWorkspace.Item.DocumentFileId = documentFile.Id;

                // The Rollback audit deletes any check-out copy, clears the check-out fields and
                // commits the document with its new file Id.
                if (!AuditDocumentRollback(documentWorkspace, documentFile, details))
                    return false;

                return true;
            });

            return result ? documentWorkspace.Item : null;
        }

        protected bool SaveDocument(IWorkspace<IDocument> documentWorkspace, IDocumentFile documentFile, bool isCommittingToDatabase = true)
        {
            // The file object's IsNew flag decides whether a new version row is inserted or the
            // existing row is updated.
            var documentFileWorkspace = documentFile.IsNew
                ? DocumentFileManager.CreateWorkSpaceForInsert(documentFile)
                : DocumentFileManager.CreateWorkSpaceForModification(documentFile);

            return SaveDocument(documentWorkspace, documentFileWorkspace, isCommittingToDatabase);
        }

        /// <summary>
        /// Persists a document together with one file version. Order matters: a new document row is
        /// committed first so its Id exists, then the file row is written with that DocumentId,
        /// then the document is pointed at the file's Id. Both workspaces must be New or Modify,
        /// and a new document always requires a new file.
        /// </summary>
        protected bool SaveDocument(IWorkspace<IDocument> documentWorkspace, IWorkspace<IDocumentFile> documentFileWorkspace, bool isCommittingToDatabase = true)
        {
            if (documentFileWorkspace.Mode != WorkspaceAction.New && documentFileWorkspace.Mode != WorkspaceAction.Modify)
                throw new NotSupportedException("documentFileWorkspace.Mode only can be WorkspaceAction.New or WorkspaceAction.Modify");

            if (documentWorkspace.Mode != WorkspaceAction.New && documentWorkspace.Mode != WorkspaceAction.Modify)
                throw new NotSupportedException("documentWorkspace.Mode only can be WorkspaceAction.New or WorkspaceAction.Modify");

            // Validation can fill in a missing Name from the file name, so it has to run before
            // the document row is written.
            ValidateDocumentArgument(documentWorkspace.Item);

            // The original mode is kept because the step after the file commit depends on whether
            // the document started as new.
            var documentMode = documentWorkspace.Mode;

            if (documentMode == WorkspaceAction.New)
            {
                if (documentFileWorkspace.Mode != WorkspaceAction.New)
                    throw new NotSupportedException("New Document creation implies new DocumentFile but documentFileWorkspace.Mode != WorkspaceAction.New");

                // When not committing to the database, CommitNonSave keeps the item in the
                // manager's lists so CommitAllItems can save it later as part of a batch.
                if (!isCommittingToDatabase)
                {
                    // The document is queued, not written, so its Id is not a real database Id
                    // when it is copied to the file below.
                    if (!DocumentManager.CommitNonSave(documentWorkspace))
                    {
                        return false;
                    }
                }
                else if (!documentWorkspace.Commit(true))
                {
                    return false;
                }
            }

            var document = documentWorkspace.Item;
            var documentFile = documentFileWorkspace.Item;

            // FileContent must be non-null here because LongLength is read from it; a 2048-byte
            // file gives FileSize 2048 on both the file and the document.
            documentFile.DocumentId = document.Id;
            documentFile.FileSize = documentFile.FileContent.LongLength;
            document.FileSize = documentFile.FileSize;
            // In batch mode the file is queued with CommitNonSave instead of being written, so
            // that CommitAllItems can pair it with its document later.
            if (!isCommittingToDatabase)
            {
                if (!DocumentFileManager.CommitNonSave(documentFileWorkspace))
                    return false;
            }
            else if (!documentFileWorkspace.Commit(true))
            {
                return false;
            }
            

            // The file Id is only known after the file workspace has been committed, so the link
            // from document to file has to be set after that point.
            document.DocumentFileId = documentFile.Id;

            if (isCommittingToDatabase)
            {
                // A new document was already inserted without a file Id, so only the file Id
                // column is updated. A modified document is committed in full here, after its file
                // Id has been set.
                if (documentMode == WorkspaceAction.New)
                {
                    if (!DocumentManager.UpdateDocumentFileId(document.Id, document.DocumentFileId.Value))
                        return false;
                }
                else if (!documentWorkspace.Commit(true))
                {
                    return false;
                }
            }

            documentFileWorkspace.Item.FileName = documentFile.FileName;
            // The document takes the file's date, compression and encryption versions in memory so
            // it describes the version it now points to.
            document.FileDateTime = documentFile.FileDateTime;

            document.CompressionVersion = documentFile.CompressionVersion;
            document.EncryptionVersion = documentFile.EncryptionVersion;

            return true;
        }

        /// <summary>
        /// The check-out user is validated separately below, so an administrator can skip the owner
        /// check while the document must still be checked out.
        /// </summary>
        protected IDocument UndoCheckOut(IDocument document, string details, bool validateCheckedOutUser = true)
        {
            // The owner check inside ValidateDocumentIsCheckedOut is turned off here. Ownership is
            // checked only when validateCheckedOutUser is true.
            ValidateDocumentIsCheckedOut(document, false);
            if (validateCheckedOutUser)
                ValidateDocumentCheckedOutUserWithCurrentUser(document, DocumentActivityType.UndoCheckedOut);

            // The UndoCheckedOut audit cancels this workspace after resetting the check-out
            // fields, so the returned item is updated in memory and the document row is not
            // committed here.
            var documentWorkspace = DocumentManager.CreateWorkSpaceForModification(document);

            var result = ExecuteIntoTransaction(() =>
            {
                if (!AuditDocumentUndoCheckedOut(documentWorkspace, details))
                    return false;

                return true;
            });

            return result ? documentWorkspace.Item : null;
        }

        private void ResetDocumentCheckOut(IDocument document)
        {
            // All seven check-out fields are cleared, so IsCheckedOut on this object should no
            // longer report a check-out.
            document.CheckedOutDocumentActivityHistoryId = null;
            document.CheckedOutUserId = null;
            document.CheckedOutUserFirstName = null;
            document.CheckedOutUserLastName = null;
            document.CheckedOutLocalFilePath = null;
            document.CheckedOutMachineName = null;
            document.CheckedOutDateTime = null;
        }

        private void SetDocumentAsCheckedOut(IDocument document, IDocumentActivityHistory documentActivityHistory)
        {
            // The current user, this machine's name and the current time are stamped on the
            // document, along with the audit row's Id and local path.
            var user = User;
            document.CheckedOutDocumentActivityHistoryId = documentActivityHistory.Id;
            document.CheckedOutUserId = user.Id;
            document.CheckedOutUserFirstName = user.FirstName;
            document.CheckedOutUserLastName = user.LastName;
            document.CheckedOutLocalFilePath = documentActivityHistory.LocalFilePath;
            document.CheckedOutMachineName = Environment.MachineName;
            document.CheckedOutDateTime = DateTime.Now;
        }

        private void UpdateThisDocumentAsDefault(int documentId)
        {
            // Passes straight through to DocumentManager, which sets the default flag for this
            // document Id.
            DocumentManager.UpdateThisDocumentAsDefault(documentId);
        }

        private IDocumentActivityHistory CreateDocumentActivityHistory(IDocument document, DocumentActivityType activityType, string details)
        {
            // A null details string is replaced by the activity name, so a check-out without
            // details is recorded as "CheckedOut". The file Id is read now, so a check-in records
            // the new version set by SaveDocument just before.
            return new DocumentActivityHistory
            {
                DocumentId = document.Id,
                MachineName = Environment.MachineName,
                ActivityType = activityType,
                Details = details ?? activityType.ToString(),
                DocumentFileId = document.DocumentFileId,
            };
        }

        private bool AuditDocumentCheckedOut(IWorkspace<IDocument> documentWorkspace, string checkedOutLocalFilePath, string details)
        {
            // The local path is recorded on the audit row, and SetDocumentAsCheckedOut later
            // copies it into the document's CheckedOutLocalFilePath.
            var documentActivity = CreateDocumentActivityHistory(documentWorkspace.Item, DocumentActivityType.CheckedOut, details);

            documentActivity.LocalFilePath = checkedOutLocalFilePath;

            return InsertDocumentActivityHistory(documentActivity, documentWorkspace);
        }

        private bool AuditDocumentCheckedIn(IWorkspace<IDocument> documentWorkspace, string details)
        {
            // Check-in passes its workspace, so the audit also deletes the local copy, clears the
            // check-out fields and commits the document.
            var documentActivity = CreateDocumentActivityHistory(documentWorkspace.Item, DocumentActivityType.CheckedIn, details);

            return InsertDocumentActivityHistory(documentActivity, documentWorkspace);
        }

        private bool AuditDocumentDeleted(IDocument document, string details)
        {
            // No workspace is passed, so only the audit row is written and the document's
            // check-out fields stay as they are.
            var documentActivity = CreateDocumentActivityHistory(document, DocumentActivityType.MarkedToDelete, details);

            return InsertDocumentActivityHistory(documentActivity);
        }

        private bool AuditDocumentOpened(IDocument document, int documentFileId, string localFilePath, string details)
        {
            var documentActivity = CreateDocumentActivityHistory(document, DocumentActivityType.Opened, details);

            // The file Id given by the caller replaces the one from the document, because a
            // download by file Id may be for an older version.
            documentActivity.DocumentFileId = documentFileId;
            documentActivity.LocalFilePath = localFilePath;

            return InsertDocumentActivityHistory(documentActivity);
        }

        private bool AuditDocumentRollback(IWorkspace<IDocument> documentWorkspace, IDocumentFile documentFile, string details)
        {
            var documentActivity = CreateDocumentActivityHistory(documentWorkspace.Item, DocumentActivityType.Rollback, details);

            // The document workspace is committed inside this call. The version fields below are
            // set on the item only after that commit has run.
            var result = InsertDocumentActivityHistory(documentActivity, documentWorkspace);

            if (result)
            {
                documentWorkspace.Item.CompressionVersion = documentFile.CompressionVersion;
                documentWorkspace.Item.EncryptionVersion = documentFile.EncryptionVersion;
                documentWorkspace.Item.FileDateTime = documentFile.FileDateTime;
            }

            return result;
        }

        private bool AuditDocumentUndoCheckedOut(IWorkspace<IDocument> documentWorkspace, string details)
        {
            // The workspace is passed so the audit deletes the local copy and clears the check-out
            // fields. The Undo branch then cancels it without committing.
            var documentActivity = CreateDocumentActivityHistory(documentWorkspace.Item, DocumentActivityType.UndoCheckedOut, details);

            return InsertDocumentActivityHistory(documentActivity, documentWorkspace);
        }

        /// <summary>
        /// Writes one audit row and then, if a document workspace is given, brings the document's
        /// check-out fields in line with the activity. Returns false, and leaves the document
        /// untouched, when the audit insert fails.
        /// </summary>
        private bool InsertDocumentActivityHistory(IDocumentActivityHistory documentActivity, IWorkspace<IDocument> documentWorkspace = null)
        {
            var activityHistoryWorkspace = DocumentActivityHistoryManager.CreateWorkSpaceForInsert(documentActivity);

            if (!activityHistoryWorkspace.Commit(true))
            {
                // The failure is logged with the activity type, and the document workspace is
                // neither changed nor committed.
                Log.Warning($"{activityHistoryWorkspace.Item.ActivityType} - insert DocumentActivityHistory operation Failed");
                return false;
            }

            // Document status update is optional
            if (documentWorkspace == null)
                return true;

            // Check-out only sets the in-memory check-out fields and cancels the document
            // workspace, so the document row is not committed here. The audit row is what records
            // the check-out.
            if (activityHistoryWorkspace.Item.ActivityType == DocumentActivityType.CheckedOut)
            {
                // A check-out row must carry a local path, because that path becomes the
                // document's CheckedOutLocalFilePath.
                Check.Argument.IsNotNull(activityHistoryWorkspace.Item.LocalFilePath, "ws.Item.LocalFilePath");
                SetDocumentAsCheckedOut(documentWorkspace.Item, activityHistoryWorkspace.Item);

                documentWorkspace.Cancel();
                documentWorkspace = null;
            }
            else
            {
                // Every other activity given a workspace (check-in, rollback, undo) deletes the
                // local check-out copy and clears the check-out fields.
                DeleteCheckOutFileAndFolder(documentWorkspace.Item.CheckedOutLocalFilePath);
                ResetDocumentCheckOut(documentWorkspace.Item);

                // Undo also cancels the workspace, so only check-in and rollback commit the
                // document afterwards.
                if (activityHistoryWorkspace.Item.ActivityType == DocumentActivityType.UndoCheckedOut)
                {
                    documentWorkspace.Cancel();
                    documentWorkspace = null;
                }
            }

            // Only check-in and rollback reach this point with a workspace, so only they commit
            // the document row. A failure there is logged after the audit row has already been
            // written.
            if (documentWorkspace != null && !documentWorkspace.Commit(true))
            {
                Log.Warning($"{activityHistoryWorkspace.Item.ActivityType} - update Document operation Failed");
                return false;
            }

            return true;
        }

        private static void CreateFile(byte[] content, string filePath, DateTime fileDateTime, bool isReadOnly)
        {
            // Path.GetDirectoryName returns null for a root path, and that case throws here rather
            // than inside CreateDirectory.
            Directory.CreateDirectory(Path.GetDirectoryName(filePath) ?? throw new ArgumentNullException("Path.GetDirectoryName(filePath)"));

            // The write, the timestamps and the read-only flag all run inside
            // FileIoHelper.WriteActionWithRetries as a single action.
            FileIoHelper.WriteActionWithRetries(() =>
            {
                // WriteAllBytes replaces any existing file at the path instead of appending to it.
                File.WriteAllBytes(filePath, content);

                // The timestamps are set from the stored file date, so a checked-out copy shows
                // the original modification time instead of the time of the download.
                File.SetCreationTime(filePath, fileDateTime);
                File.SetLastAccessTime(filePath, fileDateTime);
                File.SetLastWriteTime(filePath, fileDateTime);

                if (isReadOnly)
                {
                    // SetAttributes replaces all of the file's attributes with ReadOnly instead of
                    // adding the flag to the existing ones.
                    File.SetAttributes(filePath, FileAttributes.ReadOnly);
                }
            });
        }

        /// <summary>
        /// Each download goes into its own random four-character subfolder, so two downloads with
        /// the same file name do not overwrite each other. The folder is under the application temp
        /// path, or the system temp path when no manager is set.
        /// </summary>
        private static string CreateFileToOpen(IDocument document, IDocumentFile documentFile, bool readOnly, string overrideFilename, string downloadFolder)
        {
            if (downloadFolder.IsNullOrEmpty())
            {
                // An empty download folder falls back to the application temp folder, or to the
                // system temp path when no application data manager has been set.
                downloadFolder = _applicationDataManager != null
                    ? _applicationDataManager.TempFolderPath
                    : Path.GetTempPath();
            }

            // An empty override keeps the document's stored file name. The document must not be
            // null here, even when a file object is given.
            var fileName = overrideFilename.IsNullOrEmpty() ? document.FileName : overrideFilename;

            var folderName = FileIoHelper.GetRandomFolderName(4);

            var tempFolder = Path.Combine(downloadFolder, folderName);
            Directory.CreateDirectory(tempFolder);

            // If the random folder does not exist after the create call, the file is written
            // directly into the base folder instead.
            if (Directory.Exists(tempFolder))
            {
                downloadFolder = tempFolder;
            }

            var filePath = Path.Combine(downloadFolder, fileName);

            // The file's content and date take precedence over the document's. With neither date
            // set, the current time is used.
            CreateFile(
                documentFile?.FileContent ?? document.FileContent,
                filePath,
                documentFile?.FileDateTime ?? document.FileDateTime ?? DateTime.Now,
                readOnly);

            return filePath;
        }

        private string GetCheckOutFilePath(IApplicationDataManager applicationDataManager, int documentFileId, string fileName)
        {
            // Check-out folders are named by the file Id padded to eight digits, so Id 42 becomes
            // 00000042.
            var path = Path.Combine(applicationDataManager.DocumentCheckoutFolderPath, documentFileId.ToString("D8"));

            // The folder is created even when the caller only wants the path, so asking for a
            // check-out path always leaves the folder on disk.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            return Path.Combine(path, fileName);
        }

        /// <summary>
        /// Nothing is done when the path is null, the file is missing or the file is open.
        /// IOExceptions are swallowed, and Directory.Delete removes the folder only when it is
        /// already empty.
        /// </summary>
        private static void DeleteCheckOutFileAndFolder(string filePath)
        {
            if (filePath == null ||
                !File.Exists(filePath) ||
                FileIoHelper.IsFileOpen(filePath, FileAccess.ReadWrite) == FileStatus.FileIsOpen)
                return;

            try
            {
                File.Delete(filePath);

                var folderPath = Path.GetDirectoryName(filePath);

                if (folderPath != null && Directory.Exists(folderPath))
                {
                    // Directory.Delete without recursion removes only an empty folder. Any other
                    // files in the folder raise the IOException that is swallowed below.
                    Directory.Delete(folderPath);
                }
            }
            catch (IOException)
            {}
        }

        private void ValidateDocumentIsCheckedOut(IDocument document, bool validateCheckedOutUser = true)
        {
            // A null document is rejected before any check-out field is read.
            Check.Argument.IsNotNull(document, "document");

            if (!document.IsCheckedOut)
                throw new ArgumentException("The document must be CheckedOut");

            // By default only the user who checked the document out may pass.
            if (validateCheckedOutUser && document.CheckedOutUserId != User.Id)
                throw new ArgumentException("The document was CheckedOut by other user");
        }

        private void ValidateDocumentIsNotCheckedOut(IDocument document)
        {
            Check.Argument.IsNotNull(document, "document");

            // Check-out, rollback and mark-to-delete all call this, so each of them refuses a
            // document that is currently checked out.
            if (document.IsCheckedOut)
                throw new ArgumentException("The document cannot be CheckedOut");
        }

        private void ValidateDocumentArgument(IDocument document)
        {
            // FileName is checked first because a missing Name is derived from it.
            Check.Argument.IsNotNull(document.FileName, "FileName");

            // A missing Name is taken from the file name, so "cv.docx" gives "cv".
            if (document.Name == null)
                document.Name = Path.GetFileNameWithoutExtension(document.FileName);

            Check.Argument.IsNotNull(document.Name, "Name");
            // FileExtension is checked after Name is filled in, and a missing extension throws
            // through Check.Argument.
            Check.Argument.IsNotNull(document.FileExtension, "FileExtension");
        }

        private void ValidateDocumentCheckedOutUserWithCurrentUser(IDocument document, DocumentActivityType activityType)
        {
            // A document that is not checked out passes, so this check only blocks a different
            // user while a check-out is active.
            if (document.IsCheckedOut && document.CheckedOutUserId != User.Id)
                throw new ArgumentException($"The {activityType} operation cannot be done by different user: CheckedOutUserId={document.CheckedOutUserId}, CurrentUserId={User.Id}");
        }

        private string UpdateAlteredMergeFields(string templateData)
        {
            //First update all the old fields with the new CurrentRate changes
            if (templateData.Contains("«CurrentPayment."))
                templateData = templateData.Replace("«CurrentPayment.", "«BaseRateList.CurrentRate.Pay.");

            // Charge fields are rewritten in the same way, so "«CurrentCharge." becomes
            // "«BaseRateList.CurrentRate.Charge.".
            if (templateData.Contains("«CurrentCharge."))
                templateData = templateData.Replace("«CurrentCharge.", "«BaseRateList.CurrentRate.Charge.");

            return templateData;
        }
    }
}
