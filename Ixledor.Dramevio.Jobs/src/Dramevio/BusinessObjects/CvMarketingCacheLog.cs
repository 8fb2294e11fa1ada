/*
 * Serializable cache log for one CV marketing send, extending DocumentCacheLog with submission
 * links, posting results, posting histories, saved documents and company ids. The constructor
 * starts every list empty, so callers can add items at once. When the base class reports a saved
 * item through OnItemSaved, documents are added to SavedDocuments. The interface-typed setters and
 * AddPostingData accept interface items and store them by casting to the concrete types that the
 * DataContract members serialize.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    [DataContract]
    public class CvMarketingCacheLog : DocumentCacheLog,
        ICvMarketingCacheLog
	{
        #region constructors

        /// <summary>
        /// The connection flag goes unchanged to DocumentCacheLog; the lists are created after the
        /// base constructor runs.
        /// </summary>
        public CvMarketingCacheLog(bool isCloudConnection) : base(isCloudConnection)
		{
            PostingData = new List<CvMarketingMultiSubmissionResult>();
            SubmissionLinks = new List<ContactApplicantSubmission>();
            PostingHistories = new List<PersonSubmissionPostingHistory>();
            SavedDocuments = new List<Document>();
            CompanyIdList = new List<int>();
		}

        #endregion constructors

        #region properties

        [DataMember(Name = "UserId")]
        public int UserId { get; set; }

        [DataMember(Name = "SubmissionLevelStatusId")]
        public int SubmissionLevelStatusId { get; set; }

        [DataMember(Name = "SubmissionNotes")]
        public string SubmissionNotes { get; set; }

        [DataMember(Name = "MarketingEventId")]
        public int MarketingEventId { get; set; }

        [DataMember(Name = "IsAsExternalSend")]
        public bool IsAsExternalSend { get; set; }

        [DataMember(Name = "PostingData")]
        public List<CvMarketingMultiSubmissionResult> PostingData { get; set; }


        [DataMember(Name = "SubmissionLinks")]
        public List<ContactApplicantSubmission> SubmissionLinks { get; set; }

        [DataMember(Name = "PostingHistories")]
        public List<PersonSubmissionPostingHistory> PostingHistories { get; set; }

        [DataMember(Name = "SavedDocuments")]
        public List<Document> SavedDocuments { get; set; }

        /// <summary>
        /// Excluded from serialization because it is derived from SubmissionLinks. Links with
        /// IsSubmitted true, false give false at the second link, and an empty list gives true.
        /// </summary>
        [IgnoreDataMember]
        public bool IsAllSubmissionCreated
        {
            get
            {
                foreach (
                    ContactApplicantSubmission submissionLink in SubmissionLinks)
                {
                    if (!submissionLink.IsSubmitted)
                    {
                        return false;
                    }
                }
                return true;
            }

        }

        [DataMember(Name = "CompanyIdList")]
        public List<int> CompanyIdList { get; set; }

		#endregion properties

        #region final processing of the document

        /// <summary>
        /// Only items that implement IDocument are recorded and other saved types are ignored. The
        /// list is recreated if a setter set it to null, and the item must be a concrete Document
        /// or the cast throws.
        /// </summary>
        protected override void OnItemSaved<T>(T businessObject, int newId)
		{
            IDocument document = (businessObject as IDocument);
            if (document != null)
            {
                if (SavedDocuments == null)
                {
                    SavedDocuments = new List<Document>();
                }
                SavedDocuments.Add((Document)document);
                return;
            }
		}

        #endregion final processing of the document

        #region business logic extensions (helpers)


        // interface methods

        List<IContactApplicantSubmission> ICvMarketingCacheLog.SubmissionLinks
        {
            get { return new List<IContactApplicantSubmission>(); }
            set
            {
                // A null value clears SubmissionLinks; any other value replaces the whole list
                // rather than appending.
                if (value == null)
                {
                    SubmissionLinks = null;
                }
                else
                {
                    SubmissionLinks = new List<ContactApplicantSubmission>();
                    foreach (IContactApplicantSubmission submission in value)
                    {
                        // Each item must be a concrete ContactApplicantSubmission, otherwise
                        // InvalidCastException is thrown partway through, leaving the new list
                        // partly filled.
                        SubmissionLinks.Add((ContactApplicantSubmission)submission);
                    }
                }
            }
        }

        List<IDocument> ICvMarketingCacheLog.SavedDocuments
        {
            get { return new List<IDocument>(); }
            set
            {
                if (value == null)
                {
                    // The same replace-or-clear rule as SubmissionLinks, with every item cast to
                    // Document.
                    SavedDocuments = null;
                }
                else
                {
                    SavedDocuments = new List<Document>();
                    foreach (IDocument document in value)
                    {
                        SavedDocuments.Add((Document)document);
                    }
                }
            }
        }

        List<IPersonSubmissionPostingHistory> ICvMarketingCacheLog.PostingHistories
        {
            get { return new List<IPersonSubmissionPostingHistory>(); }
            set
            {
                if (value == null)
                {
                    // Null clears the list; each history must be a concrete
                    // PersonSubmissionPostingHistory for the cast below.
                    PostingHistories = null;
                }
                else
                {
                    PostingHistories = new List<PersonSubmissionPostingHistory>();
                    foreach (IPersonSubmissionPostingHistory postingHistory in value)
                    {
                        PostingHistories.Add((PersonSubmissionPostingHistory)postingHistory);
                    }
                }
            }
        }

        List<ICvMarketingMultiSubmissionResult> ICvMarketingCacheLog.PostingData
        {
            get { return new List<ICvMarketingMultiSubmissionResult>(); }
            set
            {
                if (value == null)
                {
                    // Null clears PostingData; a non-null value replaces it, unlike
                    // AddPostingData, which appends.
                    PostingData = null;
                }
                else
                {
                    PostingData = new List<CvMarketingMultiSubmissionResult>();
                    foreach (ICvMarketingMultiSubmissionResult submissionResult in value)
                    {
                        PostingData.Add((CvMarketingMultiSubmissionResult) submissionResult);
                    }
                }
            }
        }


        /// <summary>
        /// Appends to any existing results and recreates the list if it was nulled; items must not
        /// be null, and each one must be a concrete CvMarketingMultiSubmissionResult.
        /// </summary>
        public void AddPostingData(ICollection<ICvMarketingMultiSubmissionResult> items)
        {
            if (PostingData == null)
            {
                PostingData = new List<CvMarketingMultiSubmissionResult>();
            }
            foreach (ICvMarketingMultiSubmissionResult result in items)
            {
                PostingData.Add((CvMarketingMultiSubmissionResult) result);
            }
        }
        #endregion
    }
}
