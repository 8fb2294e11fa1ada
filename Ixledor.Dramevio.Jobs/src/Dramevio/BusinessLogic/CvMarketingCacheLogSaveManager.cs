/*
 * Keeps a CV marketing run's progress in a JSON cache file so that a run can be picked up again
 * from its last written state. CreateAllItems sets the order: it saves the documents, then creates
 * submission items one contact at a time through GetNextContactId,
 * BuildSubmissionLinksForContactId and SaveMarketingSubmissionLink, and then links each saved
 * document to the marketing postings and the persons. The in-memory CvMarketingCacheLog is the
 * shared state, and the submission and linking steps write it to FilePath through UpdateCache as
 * soon as they change it. Finished links are removed and linked posting rows are flagged, so a
 * repeated run skips that work.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Transactions;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using static Ixledor.Common.Lib.Helpers.Check;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using IFileIoHelper = Ixledor.Common.Lib.Helpers.FileIoHelper;

namespace Ixledor.Dramevio.BusinessLogic
{
    public sealed class CvMarketingCacheLogSaveManager : DocumentCacheSaveManager, ICvMarketingCacheLogSaveManager
    {
        private IDocumentSuperManager _documentSuperManager;
        /// <summary>
        /// When true, CreateAllItems also links each submitted document to the person's record as
        /// well as to the marketing posting.
        /// </summary>
        private readonly bool _linkSubmittedDocumentsToPerson = true;
            
        /// <summary>
        /// Keeps the passed object only when it is a CvMarketingCacheLog. Otherwise the log is read
        /// from filePath if that file exists, and it stays null if the file does not.
        /// </summary>
        public CvMarketingCacheLogSaveManager(IBaseRecordSaveCacheObject cacheObject, string filePath, bool isCloudConnection) : base(cacheObject, filePath)
        {
            CvMarketingCacheLog = cacheObject as CvMarketingCacheLog;
            Argument.IsNotEmpty(filePath, nameof(filePath));
            if (CvMarketingCacheLog == null && File.Exists(filePath))
            {
                LoadCache();
            }
        }

        /// <summary>
        /// Chains to the other constructor with no cache object, so an existing file has already
        /// been loaded by this point. A new empty log built with isCloudConnection is created only
        /// when no file exists at filePath.
        /// </summary>
        public CvMarketingCacheLogSaveManager(string filePath, bool isCloudConnection) : this(null, filePath, isCloudConnection)
        {
            if (CvMarketingCacheLog != null)
            {
                return;
            }
            if (File.Exists(filePath))
            {
                LoadCache();
            }
            else
            {
                CvMarketingCacheLog = new CvMarketingCacheLog(isCloudConnection);
            }
        }

        private CvMarketingCacheLog CvMarketingCacheLog { get; set; }
        /// <summary>
        /// Resolved from the IoC container on first use and then reused by this instance.
        /// </summary>
        private IDocumentSuperManager DocumentSuperManager => _documentSuperManager ?? (_documentSuperManager = IoC.Resolve<IDocumentSuperManager>());

        public bool IsAllSavedAndReadyToSend
        {
            get
            {
                // True only when at least one document is saved, no document is still waiting in
                // Documents (null counts as none), and the log reports all submissions created.
                // For example, 2 saved and 0 pending gives true only if IsAllSubmissionCreated is
                // also true.
                return CvMarketingCacheLog.SavedDocuments?.Count > 0 && (CvMarketingCacheLog.Documents?.Count ?? 0) == 0 && CvMarketingCacheLog.IsAllSubmissionCreated;
            }
        }

        public bool IsAllDocumentsLinked
        {
            get
            {
                // Vacuously true when PostingData is empty. PostingData must not be null, or the
                // foreach throws.
                foreach (var link in CvMarketingCacheLog.PostingData)
                {
                    if (!link.IsDocumentLinked)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Filled by BuildIdList and null until the first submission link is saved. The lists keep
        /// growing across calls and hold no duplicates.
        /// </summary>
        public List<int> ContactIdList { get; private set; }
        public List<int> ApplicantIdList { get; private set; }
        public List<int> CompanyIdList => CvMarketingCacheLog?.CompanyIdList;

        public int CvMarketingEventId => CvMarketingCacheLog.MarketingEventId;
        
        public bool HasDeletableAttachments => CvMarketingCacheLog.DeleteAfterDocuments?.Count > 0;

        /// <summary>
        /// Creates the posting data for the contact's submission link
        /// and removes the link from the cache.
        /// </summary>
        /// <param name="contactId">The marketed contact</param>
        /// <param name="asExternal">Whether the submission items are created as external</param>
        /// <returns><c>true</c> if the contact was found and its items were created</returns>
        public bool BuildSubmissionLinksForContactId(int contactId, bool asExternal)
        {
            if (CvMarketingCacheLog.SubmissionLinks.Count <= 0)
            {
                return false;
            }

            // Only the first link with this contact id is removed afterwards, but
            // SaveMarketingSubmissionLink creates items for every link that has the id.
            var linkIndex = -1;
            foreach (var submissionLink in CvMarketingCacheLog.SubmissionLinks)
            {
                if (submissionLink.ContactId == contactId)
                {
                    linkIndex = CvMarketingCacheLog.SubmissionLinks.IndexOf(submissionLink);
                    break;
                }
            }

            if (linkIndex < 0)
            {
                return false;
            }

            if (SaveMarketingSubmissionLink(contactId, asExternal))
            {
                // The link is removed only after its items were created and written, so a contact
                // that fails stays in the cache for a later attempt.
                CvMarketingCacheLog.SubmissionLinks.RemoveAt(linkIndex);
                UpdateCache();
                return true;
            }

            return false;
        }

        public int? GetNextContactId()
        {
            if (!(CvMarketingCacheLog?.SubmissionLinks?.Count > 0))
            {
                return null;
            }

            // Links are taken in list order, so the first unsubmitted link decides the next
            // contact.
            for (var i = 0; i < CvMarketingCacheLog.SubmissionLinks.Count; i++)
            {
                if (!CvMarketingCacheLog.SubmissionLinks[i].IsSubmitted)
                {
                    return CvMarketingCacheLog.SubmissionLinks[i].ContactId;
                }
            }
            return null;
        }

        public bool RemovePostingDataForContact(int contactId)
        {
            if (CvMarketingCacheLog.PostingData == null)
            {
                return false;
            }
            for (var i = 0; i < CvMarketingCacheLog.PostingData.Count; i++)
            {
                if (CvMarketingCacheLog.PostingData[i].ContactId != contactId)
                {
                    continue;
                }
                // Only the first posting row for the contact is removed before the loop stops.
                CvMarketingCacheLog.PostingData.RemoveAt(i);
                UpdateCache();
                break;
            }
            return false;
        }

        public void UpdateContactAsSubmitted(int contactId)
        {
            foreach (var submissionLink in CvMarketingCacheLog.SubmissionLinks)
            {
                if (submissionLink.ContactId != contactId)
                {
                    continue;
                }
                // Only the first link for the contact is marked, and the change is written at
                // once.
                submissionLink.IsSubmitted = true;
                UpdateCache();
                break;
            }
        }

        /// <summary>
        /// Uploads the documents, creates the submission items for each contact
        /// and links the documents to the postings and the persons.
        /// </summary>
        public bool CreateAllItems(bool asExternal)
        {
            // SaveDocuments comes from the base class. No items are created unless the documents
            // are saved first.
            if (!SaveDocuments(CvMarketingCacheLog))
            {
                return false;
            }
            
            // GetNextContactId returns the first link not marked as submitted, and a successful
            // build removes that link from the cache. A contact whose build fails keeps its link
            // for a later run, and the method stops there.
            for (var contactId = GetNextContactId(); contactId != null; contactId = GetNextContactId())
            {
                if (!BuildSubmissionLinksForContactId(contactId.Value, asExternal))
                {
                    return false;
                }
            }

            foreach (Document document in CvMarketingCacheLog.SavedDocuments)
            {
                // The document's RecordId is compared with each posting row's PersonId, so a
                // document is linked only to the rows of the person it was stored for.
                var docId = document.RecordId;
                foreach (var submissionDocLink in CvMarketingCacheLog.PostingData)
                {
                    // Rows already flagged as linked are skipped, so a rerun does not add the
                    // marketing link a second time.
                    if (submissionDocLink.PersonId != docId || submissionDocLink.IsDocumentLinked)
                    {
                        continue;
                    }
                    
                    // link as event
                    var linked = DocumentSuperManager.DocumentRecordLinkManager
                        .AddLink(document.Id, Dramevio.Lib.Common.DramevioTableId.Marketing, submissionDocLink.PostingHistoryId);
                    if(linked)
                    {
                        // The flag is written straight away, so a failure on a later row does not
                        // lose this one.
                        submissionDocLink.IsDocumentLinked = true;
                        UpdateCache();
                    }
                    // link as contact
                    if (_linkSubmittedDocumentsToPerson)
                    {
                        DocumentSuperManager.DocumentRecordLinkManager
                            .AddLink(document.Id, Dramevio.Lib.Common.DramevioTableId.Person, submissionDocLink.PersonId);
                    }
                }
            }
            return true;
        }

        public void UpdateContactList(IList<int> sendingContactIdList)
        {
            if (!(CvMarketingCacheLog?.SubmissionLinks?.Count > 0) || sendingContactIdList == null)
            {
                return;
            }
            // The list is built with ToList before anything is removed, so the SubmissionLinks
            // collection is not changed while the query enumerates it. For example, with links for
            // contacts 1, 2 and 3 unsubmitted and a sending list of 1 and 3, only contact 2's link
            // goes.
            var toRemove = CvMarketingCacheLog.SubmissionLinks
                .Where(submissionLink => !submissionLink.IsSubmitted && !sendingContactIdList.Contains(submissionLink.ContactId))
                .ToList();
            if (toRemove.Count <= 0)
            {
                return;
            }
            foreach (var contactId in toRemove)
            {
                // The removal stays in memory until the next UpdateCache or SaveCacheFile.
                CvMarketingCacheLog.SubmissionLinks.Remove(contactId);
            }
        }

        public List<int> GetPostingHistoryIdListForContact(int contactId)
        {
            // Ids are returned in PostingData order. The list is empty when the contact has no
            // rows.
            List<int> postingHistoryIdList = new List<int>();
            foreach (var submissionDocLink in CvMarketingCacheLog.PostingData)
            {
                if (submissionDocLink.ContactId != contactId)
                {
                    continue;
                }
                postingHistoryIdList.Add(submissionDocLink.PostingHistoryId);
            }
            return postingHistoryIdList;
        }

        protected override void LoadCache()
        {
            CheckFilePathIsValid();
            // Replaces the whole in-memory log with the file's contents.
            CvMarketingCacheLog = JsonConvertHelper.DeserialiseFromFile<CvMarketingCacheLog>(FilePath);
        }

        public void SaveCacheFile()
        {
            UpdateCache();
        }

        public bool IsFilePathToBeDeleted(string filePath)
        {
            // Uses an exact string match and returns false when there is no delete list.
            return CvMarketingCacheLog.DeleteAfterDocuments?.Contains(filePath) == true;
        }

        public void CleanUpFiles()
        {
            if(!(CvMarketingCacheLog?.DeleteAfterDocuments?.Count > 0))
            {
                return;
            }

            // Errors are swallowed per file, so one failed delete does not stop the others. The
            // list itself is left unchanged.
            foreach(var file in CvMarketingCacheLog.DeleteAfterDocuments)
            {
                try
                {
                    File.Delete(file);
                }
                catch
                {
                    // ignored
                }
            }
        }
        
        protected override void UpdateCache()
        {
            // The file is written with the ambient transaction suppressed, so anything inside the
            // write that would enlist in a transaction does not join it.
            using (new TransactionScope(TransactionScopeOption.Suppress))
            {
                JsonConvertHelper.SerialiseAndSaveToFile(CvMarketingCacheLog, FilePath);
            }
        }

        #region private helper methods

        private bool SaveMarketingSubmissionLink(int contactId, bool asExternal)
        {
            // With no links there is nothing to create, which counts as success.
            if(!(CvMarketingCacheLog.SubmissionLinks?.Count > 0))
            {
                return true;
            }

            // The id lists are built from every link, not only the links for this contact.
            BuildIdList();

            foreach (var submissionLink in CvMarketingCacheLog.SubmissionLinks)
            {
                if (submissionLink.ContactId != contactId)
                {
                    continue;
                }

                try
                {
                    // The items are created for each link matching the contact, using that link's
                    // person ids, the current user and the event-wide status and notes.
                    var postingData = IoC.Resolve<IPersonSubmissionManager>().CreateMultiCvMarketingItemsForContact(
                        contactId,
                        submissionLink.GetPersonIds(),
                        StaticUserProxy.UserProxy.User.Id,
                        CvMarketingCacheLog.MarketingEventId,
                        CvMarketingCacheLog.SubmissionLevelStatusId,
                        CvMarketingCacheLog.SubmissionNotes,
                        asExternal);
                    
                    CvMarketingCacheLog.AddPostingData(postingData);
                    // The cache is written after each link, so posting data from earlier links
                    // survives if a later link throws.
                    UpdateCache();
                }
                catch(Exception)
                {
                    // Any exception ends the method with false. Posting data already added for
                    // this contact stays in the cache.
                    return false;
                }
            }

            return true;
        }

        private void BuildIdList()
        {
            if (ContactIdList == null)
            {
                ContactIdList = new List<int>();
            }
            if (ApplicantIdList == null)
            {
                ApplicantIdList = new List<int>();
            }
            foreach (var submissionLink in CvMarketingCacheLog.SubmissionLinks)
            {
                // The linear IndexOf check keeps both lists free of duplicates.
                if (ContactIdList.IndexOf(submissionLink.ContactId) < 0)
                {
                    ContactIdList.Add(submissionLink.ContactId);
                }
                foreach (var person in submissionLink.PersonList)
                {
                    if (ApplicantIdList.IndexOf(person.Id) < 0)
                    {
                        ApplicantIdList.Add(person.Id);
                    }
                }
            }
        }

        private bool UploadDocument(IDocument document)
        {
            var workSpaceDocument = DocumentSuperManager.DocumentManager.CreateWorkSpace(document);
            // The content and modified time are read from LocalFilePath at this point, so that
            // file must still exist.
            if (!DocumentSuperManager.AttachNewDocument(workSpaceDocument, document.FileName, IFileIoHelper.GetBytesFromFile(document.LocalFilePath), IFileIoHelper.GetFileModifiedTime(document.LocalFilePath)))
            {
                return false;
            }
            // On success the document takes the new workspace item's id, and FileContent is
            // cleared to drop the held bytes.
            document.Id = workSpaceDocument.Item.Id;
            document.FileContent = null;
            return true;
        }

        #endregion
    }
}
