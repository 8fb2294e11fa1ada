/*
 * Answers questions about one person's CV submissions to a job from data loaded beforehand:
 * payments, posting history, the documents attached to postings and the contacts who receive them.
 * A caller fills the public lists and references (submissions, posting histories, their documents,
 * recipient record links, the job and its contacts), and the methods then search them in memory
 * without loading anything more. Each search treats a null list as empty and returns false, null
 * or an empty list. Posting histories link to documents through the document's RecordId, and to
 * recipients through the record link's TargetRecordId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class PersonSubmissionData : IPersonSubmissionData
    {
        public int? LoadedPersonId { get; set; }
        public int? LoadedJobId { get; set; }
        public List<IPersonSubmissionPostingHistory> PostingHistory { get; set; }
        public List<IDocument> PostingHistoryDocument { get; set; }
        public List<IRecordSource> RecordSource { get; set; }
        public List<IRecordLink> RecordLinkRecipient { get; set; }
        public IJob Job { get; set; }
        public ICompanyContact Contact { get; set; }
        public List<ICompanyContact> Contacts { get; set; }
        public List<IPersonSubmission> Submissions { get; set; }
        public DateTime? LastMarketedToDate { get; set; }
        public List<IRecordLink> RecipientContacts { get; set; }
        public List<IPersonExclusion> PersonExclusions { get; set; }
        public List<IUserFieldValue> CustomFieldValues { get; set; }
        public ICvMarketingEvent MarketingEventData { get; set; }
        public IPersonSubmission MarketedSubmission { get; set; }
        public DateTime? InactiveStartDate { get; set; }
        public DateTime? InactiveEndDate { get; set; }

        /// <summary>
        /// A null list makes the lifted comparison null &gt; 0, which is false, so a missing list
        /// and an empty list both count as having no documents.
        /// </summary>
        public bool HasPostingDocuments
        {
            get { return (PostingHistoryDocument?.Count > 0); }
        }

        /// <summary>
        /// True as soon as any submission for this person has a Payment above zero; a null Payment
        /// makes the lifted comparison false, so it is ignored.
        /// </summary>
        public bool HasRemuneration(int personId)
        {
            if (Submissions == null || Submissions.Count == 0) return false;

            foreach (IPersonSubmission personSubmission in Submissions)
            {
                if (personSubmission.PersonId == personId)
                {
                    if ((personSubmission.Payment) > 0) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first positive Payment in list order for the person, not the largest or the
        /// latest. Zero, negative and null payments count as no payment, so the result is null.
        /// </summary>
        public decimal? SubmittedPayment(int personId)
        {
            if (Submissions == null || Submissions.Count == 0) return null;

            foreach (IPersonSubmission personSubmission in Submissions)
            {
                if (personSubmission.PersonId == personId)
                {
                    if ((personSubmission.Payment) > 0) return personSubmission.Payment;
                }
            }
            return null;
        }

        /// <summary>
        /// The argument is a submission id, not a person id. Only a history entry with status
        /// Posted counts; any other status for the same submission gives false.
        /// </summary>
        public bool HasPostedSubmissions(int personSubmissionId)
        {
            if (PostingHistory == null) return false;

            foreach (IPersonSubmissionPostingHistory postingHistory in PostingHistory)
            {
                if (postingHistory.PersonSubmissionId == personSubmissionId && postingHistory.Status == SubmissionPostingStatus.Posted)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Starts with the first matching entry and replaces it only when a later one is both newer
        /// and has a Status value no lower. Example: for submission 5, entry A at 10:00 with status
        /// value 2 and entry B at 11:00 with status value 1 give A, because B's status is lower
        /// even though B is newer.
        /// </summary>
        public IPersonSubmissionPostingHistory GetLatestPostingHistory(int submissionId)
        {
            if (PostingHistory == null) return null;

            IPersonSubmissionPostingHistory latestPostingHistory = null;

            foreach (IPersonSubmissionPostingHistory postingHistory in PostingHistory)
            {
                if (postingHistory.PersonSubmissionId == submissionId)
                {
                    if (latestPostingHistory == null || 
                        (latestPostingHistory.CreatedDateTime < postingHistory.CreatedDateTime && 
                        latestPostingHistory.Status <= postingHistory.Status))
                    {
                        latestPostingHistory = postingHistory;
                    }
                }
            }

            return latestPostingHistory;
        }

        /// <summary>
        /// A document belongs to a posting history when its RecordId equals the history id. Because
        /// the comparison is strictly greater, the first of two documents with the same
        /// CreatedDateTime is kept.
        /// </summary>
        public IDocument GetLatestDocumentForHistory(int submissionHistoryId)
        {
            if (PostingHistoryDocument == null) return null;

            IDocument latestDocument = null;

            foreach (IDocument document in PostingHistoryDocument)
            {
                if (document.RecordId == submissionHistoryId)
                {
                    if (latestDocument == null || document.CreatedDateTime > latestDocument.CreatedDateTime)
                    {
                        latestDocument = document;
                    }
                }
            }

            return latestDocument;
        }

        /// <summary>
        /// Null when no document is linked to the history.
        /// </summary>
        public int? GetLatestDocumentIdForHistory(int submissionHistoryId)
        {
            return  GetLatestDocumentForHistory(submissionHistoryId)?.Id;
        }

        /// <summary>
        /// When the history has no document yet this returns false, so a first document is not
        /// reported as a change. Example: latest id 40 and new id 41 give true, while no existing
        /// document and new id 41 give false.
        /// </summary>
        public bool HasLatestDocumentChanged(int submissionHistoryId, int newDocumentId)
        {
            int? existingLatestDocumentId = GetLatestDocumentIdForHistory(submissionHistoryId);
            if (existingLatestDocumentId != null)
            {
                return newDocumentId != existingLatestDocumentId;
            }
            return false;
        }

        public int? GetDocumentIdForHistory(int submissionHistoryId)
        {
            return GetLatestDocumentForHistory(submissionHistoryId)?.Id;
        }

        /// <summary>
        /// Returns the Id of each record link, not the contact id, and an empty list when no
        /// recipient links were loaded.
        /// </summary>
        public List<int> GetRemovedRecipientIds(int postingHistoryId, List<int> selectedRecipientContactIds)
        {
            List<int> removedRecipientIds = new List<int>();

            if (RecordLinkRecipient == null) return removedRecipientIds;

            foreach (IRecordLink recipient in RecordLinkRecipient)
            {
                bool selected = false;

                foreach (int selectedRecipientContactId in selectedRecipientContactIds)
                {
                    if (recipient.TargetRecordId == postingHistoryId && recipient.LinkedRecordId == selectedRecipientContactId)
                    {
                        selected = true;
                        break;
                    }
                }

                if (!selected)
                {
                    removedRecipientIds.Add(recipient.Id);
                }
            }

            return removedRecipientIds;
        }

        /// <summary>
        /// Needs both the posting history and the contact to match the same record link.
        /// </summary>
        public bool RecipientLinkExists(int postingHistoryId, int contactId)
        {
            if (RecordLinkRecipient == null) return false;

            foreach (IRecordLink recipient in RecordLinkRecipient)
            {
                if (recipient.TargetRecordId == postingHistoryId && recipient.LinkedRecordId == contactId)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds the recipient list from a chain of fallbacks, stopping at the first source that
        /// yields any ids. The chain is the links already saved for this posting history, then the
        /// recipient contacts loaded from the source, then the source contact together with the
        /// job's contacts. Example: with no posting history id and no loaded recipients, a source
        /// contact 7 and an active job contact 12 give [7, 12].
        /// </summary>
        public List<int> GetBestRecipientContactIds(int? postingHistoryId)
        {
            List<int> idList = new List<int>();

            // A null id skips the saved links, so the result comes from the later fallbacks.
            if (postingHistoryId != null)
            {
                if (RecordLinkRecipient?.Count > 0)
                {
                    foreach (IRecordLink recipientContact in RecordLinkRecipient)
                    {
                        if (recipientContact.TargetRecordId == postingHistoryId)
                        {
                            idList.Add(recipientContact.LinkedRecordId);
                        }
                    }
                }
            }

            // This is the same as the recipient list when the CV was last posted or amended
            if (idList.Count > 0) return idList;

            // Use the recipient contacts initially loaded from the source (may be the same, or may have been amended)
            if (RecipientContacts?.Count > 0)
            {
                foreach (IRecordLink recipient in RecipientContacts)
                {
                    idList.Add(recipient.LinkedRecordId);
                }
            }

            // This will not occur for normal submissions, because marketing creates the Recipient record-links when the submissions
            // are created.  However, it allows the mail to fail over to the Person's contact in case the record links were not created
            if (idList.Count > 0) return idList;

            // Use the contact from the source - Note that it is assumed that this contact is still connected to the source company
            if (Contact?.Id > 0)
            {
                idList.Add(Contact.Id);
            }

            // It is less desirable to send to the contacts of the destinations as opposed to the person's source contacts, because then the
            // CV would be associated with a manually selected company-contact as opposed to one that is connected to the unspecified application
            if (Job?.CompanyContactId > 0)
            {
                // The job's contact is added only if it appears in Contacts and is active; a null
                // Contacts list or an id that is not found leaves it out.
                if (Contacts?.FirstOrDefault(i => i.Id == Job?.CompanyContactId)?.IsActive ?? false)
                {
                    idList.Add((Job?.CompanyContactId).Value);
                }
            }

            // If the CV is not marketed directly to the company's contact in question, put the destination's "working for" contact on the list,
            // if they exist and they are the main contact at the company with whom the person has an application (i.e. they are the first result)
            if (Job?.WorkingForCompanyContactId > 0)
            {
                if (Contacts?.FirstOrDefault(i => i.Id == Job?.WorkingForCompanyContactId)?.IsActive ?? false)
                {
                    idList.Add((Job?.WorkingForCompanyContactId).Value);
                }
            }

            return idList;
        }

        /// <summary>
        /// The person, the job and the record type must all match. jobId uses lifted equality, so a
        /// null jobId matches only submissions whose JobId is also null.
        /// </summary>
        public bool HasExistingPersonSubmission(PersonSubmissionLevelRecordType submissionLevel, int personId, int? jobId)
        {
            if (!(Submissions?.Count > 0)) return false;

            return Submissions.Any(submission =>
            {
                if (submission.PersonId == personId && submission.JobId == jobId)
                {
                    return submission.RecordType == submissionLevel;
                }

                return false;
            });
        }
    }
}
