using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IPersonSubmissionPostingHistoryDao : IBaseDataAccessObject<IPersonSubmissionPostingHistoryDto>
    {
            /// <summary>
        /// Selects a single spm.PersonSubmissionPostingHistory record.
        /// </summary>
        /// <param name="id">The value for the last known Id</param>
        /// <returns>Selects or returns a single IPersonSubmissionPostingHistorySelectDto.</returns>
        IPersonSubmissionPostingHistorySelectDto SelectFirst(int id);
        /// <summary>
        /// Selects a collection spm.PersonSubmissionPostingHistory records.
        /// </summary>
        /// <param name="personSubmissionId">The value for the Person Submission Id.</param>
        /// <param name="jobId">The value for the Job Id.</param>
        /// <param name="userId">The value for the User Id.</param>
        /// <param name="contactId">The value for the Contact Id.</param>
        /// <param name="includeDraft">The value for the Include Draft</param>
        /// <param name="includeProcessing">The value for the Include Processing</param>
        /// <param name="includePending">The value for the Include Pending</param>
        /// <param name="includeSent">The value for the Include Sent</param>
        /// <param name="includeFailed">The value for the Include Failed</param>
        /// <param name="activeOnly">The value for the Active Only</param>
        /// <returns>Selects or returns a collection of IPersonSubmissionPostingHistorySelectDto.</returns>
        ICollection<IPersonSubmissionPostingHistorySelectDto> Select(int? personSubmissionId, int? jobId, int? userId, int? contactId, bool includeDraft, bool includeProcessing, bool includePending, bool includeSent, bool includeFailed, bool activeOnly);
        /// <summary>
        /// Selects a collection spm.PersonSubmissionPostingHistory records.
        /// </summary>
        /// <param name="jobId">The value for the Job Id.</param>
        /// <returns>Selects or returns a collection of IPersonSubmissionPostingHistorySelectDto.</returns>
        ICollection<IPersonSubmissionPostingHistorySelectDto> SelectByJobId(int jobId);
        /// <summary>
        /// Selects a collection spm.PersonSubmissionPostingHistory records.
        /// </summary>
        /// <param name="personSubmissionId">The value for the Person Submission Id.</param>
        /// <returns>Selects or returns a collection of IPersonSubmissionPostingHistorySelectDto.</returns>
        ICollection<IPersonSubmissionPostingHistorySelectDto> SelectBySubmissionId(int personSubmissionId);
        /// <summary>
        /// Changes the status of several records in one call; idList is a single string handed to
        /// the procedure unchanged, so its format is whatever the procedure parses.
        /// </summary>
        bool UpdateStatus(string idList, byte status, int modifiedUserId);
        /// <summary>
        /// Both lists are passed as strings and interpreted by the procedure; no parsing or
        /// checking of them happens here.
        /// </summary>
        bool UpdateStatusAndRecipients(int userId, string postingHistoryIdList, string contactIdList);
        /// <summary>
        /// Updates the recipients for a posting history record.
        /// </summary>
        /// <param name="postingHistoryId">The posting history ID</param>
        /// <param name="recipientContactIdList">List of recipient contact IDs</param>
        /// <param name="createdUserId">User ID performing the update</param>
        /// <returns>True for success; false otherwise.</returns>
        bool UpdateRecipients(int postingHistoryId, string recipientContactIdList, int createdUserId);
}
}
