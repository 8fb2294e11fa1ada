#region Imports

using System.Collections.Generic;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;

#endregion

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Class representing the data used to post a job submission.
    /// </summary>
    public class PersonSubmissionBulkSendData : IPersonSubmissionBulkSendData
    {
        /// <summary>
        /// The submission.
        /// </summary>
        public List<IPersonSubmission> Submissions { get; set; }

        /// <summary>
        /// The submissions posting history.
        /// </summary>
        public List<IPersonSubmissionPostingHistory> PostingHistory { get; set; }

        /// <summary>
        /// The posted document.
        /// </summary>
        public List<Interfaces.Documents.BusinessObjects.IDocument> PostedDocument { get; set; }

        /// <summary>
        /// The contacts that we will be sending the post to.
        /// </summary>
        public List<IRecordLink> Contacts { get; set; }

        /// <summary>
        /// A list of Jobs.
        /// </summary>
        public List<IJob> Jobs { get; set; }

        /// <summary>
        /// A list of communications.
        /// </summary>
        public List<ICommunication> Communications { get; set; }

        /// <summary>
        /// Returns a list of Contacts that have a valid, non null/empty email address.
        /// </summary>
        public IList<IRecordLink> ValidRecipients
        {
            // A new list is built on each read, so adding to or removing from the result never
            // changes Contacts. Contacts must not be null, or the loop throws.
            get
            {
                List<IRecordLink> validRecipients = new List<IRecordLink>();
                foreach (IRecordLink link in Contacts)
                {
                    // Links whose address fails the helper's email check are dropped, so the
                    // result may be empty even when Contacts is not.
                    if (CommonValidationHelper.IsEmailAddress(link.EmailAddress))
                    {
                        validRecipients.Add(link);
                    }
                }

                return validRecipients;
            }
        }
    }
}
