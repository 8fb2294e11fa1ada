/*
 * Holds the data read for a CV posting: the job, existing submissions, posting histories with
 * their documents, candidate contacts, and record links that join contacts to posting histories.
 * Recipients of one posting are found in two steps, matching a link's TargetRecordId to the
 * posting history id and then its LinkedRecordId to a contact Id in ContactRecipients. A contact
 * is valid when CommonValidationHelper.IsEmailAddress accepts its DefaultEmail.
 */
using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Helpers;

namespace Ixledor.Dramevio.BusinessObjects {

    /// <summary>
    /// Actual data to post,
    /// as read from dramevio server cache log.
    /// Created after first staff read.
    /// </summary>
    public class CvSubmissionPostingData : ICvSubmissionPostingData
    {

        public IJob Job { get; set; }

        public List<IPersonSubmissionLevel> ExistingSubmissions { get; set; }

        public List<IPersonSubmissionPostingHistory> PostingHistoryItems { get; set; }

        public List<IDocument> PostingHistoryDocuments { get; set; }

        public List<ICompanyContact> ContactRecipients { get; set; }
        
        public bool HasValidRecipientContacts
        {
            get
            {
                // Stops at the first contact whose address passes, so one valid contact among many
                // is enough for true.
                if (ContactRecipients == null || ContactRecipients.Count == 0)
                {
                    return false;
                }
                foreach (ICompanyContact contact in ContactRecipients)
                {
                    if (CommonValidationHelper.IsEmailAddress(contact.DefaultEmail))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public List<ICompanyContact> ValidRecipientContacts
        {
            get
            {
                List<ICompanyContact> result = new List<ICompanyContact>();
                if (ContactRecipients == null)
                {
                    return result;
                }
                foreach (ICompanyContact contact in ContactRecipients)
                {
                    if (CommonValidationHelper.IsEmailAddress(contact.DefaultEmail))
                    {
                        result.Add(contact);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Returns null rather than an empty list when there are no documents or none match, so
        /// callers must check for null. Example: documents with RecordId 5, 7, 5 and
        /// postingHistoryId 5 give the two documents with RecordId 5.
        /// </summary>
        public List<IDocument> GetPostingDocuments(int postingHistoryId)
        {
            if (PostingHistoryDocuments == null) {
                return null;
            }
            List<IDocument> result = null;
            foreach (IDocument document in PostingHistoryDocuments)
            {
                if (document.RecordId == postingHistoryId)
                {
                    if (result == null)
                    {
                        result = new List<IDocument>();
                    }
                    result.Add(document);
                }
            }
            return result;
        }

        /// <summary>
        /// As used below, TargetRecordId holds a posting history id and LinkedRecordId holds a
        /// contact id.
        /// </summary>
        public List<IRecordLink> RecipientRecordLinks { get; set; }

        public List<ICompanyContact> GetRecipientsForSubmission(int postingHistoryId)
        {
            List<ICompanyContact> result = new List<ICompanyContact>();
            if (RecipientRecordLinks != null)
            {
                foreach (IRecordLink link in RecipientRecordLinks)
                {
                    if (link.TargetRecordId == postingHistoryId)
                    {
                        // Links whose contact is missing from ContactRecipients are skipped, and
                        // two links to the same contact add it twice.
                        ICompanyContact contact = GetRecipientContactById(link.LinkedRecordId);
                        if (contact != null) {
                            result.Add(contact);
                        }
                    }
                } 
            }
            return result;
        }

        /// <summary>
        /// Matches the contact against links for every posting history, not for one particular
        /// posting.
        /// </summary>
        public bool IsPostingRecipient(int contactId)
        {
            if (RecipientRecordLinks == null) {
                return false;
            }
            foreach (IRecordLink link in RecipientRecordLinks)
            {
                if (link.LinkedRecordId == contactId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Linear search that returns the first contact with a matching Id, or null.
        /// </summary>
        private ICompanyContact GetRecipientContactById(int contactId) {
            if (ContactRecipients == null) {
                return null;
            }
            foreach (ICompanyContact contact in ContactRecipients)
            {
                if (contact.Id == contactId)
                {
                    return contact;
                }
            }
            return null;
        }
    }
}
