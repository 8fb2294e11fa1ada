namespace Ixledor.Dramevio.DataAccessObjects
{
    #region Using Directives
    using System.Collections.Generic;
    using System.Data;
    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
    using Interfaces = Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
    #endregion

    /// <summary>
    /// Data Integration class for the PersonSubmissionPostingHistory table
    /// </summary>
    public class PersonSubmissionPostingHistoryDao : BaseDataAccessObject<Interfaces.IPersonSubmissionPostingHistoryDto, PersonSubmissionPostingHistoryDto>, IPersonSubmissionPostingHistoryDao
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PersonSubmissionPostingHistoryDao class.
        /// </summary>
        public PersonSubmissionPostingHistoryDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// Selects a single spm.PersonSubmissionPostingHistory record.
        /// </summary>
        /// <param name="id">The value for the last known Id</param>
        /// <returns>Selects or returns a single IPersonSubmissionPostingHistorySelectDto.</returns>
        public Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects.IPersonSubmissionPostingHistorySelectDto SelectFirst(int id)
        {
            // The same stored procedure serves the filtered Select overloads; here only Id is
            // passed, and the direction is stated as Input explicitly.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", id, ParameterDirection.Input)
            };

            // Only the first row of the result is mapped, so if the procedure returns several rows
            // for this Id the rest are dropped.
            return this.ExecuteFirst<Interfaces.IPersonSubmissionPostingHistorySelectDto, PersonSubmissionPostingHistorySelectDto>("ip_PersonSubmissionPostingHistorySelect", parameters);
        }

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
        public ICollection<Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects.IPersonSubmissionPostingHistorySelectDto> Select(int? personSubmissionId, int? jobId, int? userId, int? contactId, bool includeDraft, bool includeProcessing, bool includePending, bool includeSent, bool includeFailed, bool activeOnly)
        {
            // Null ids are passed through as they are, so each nullable filter can be left unset;
            // the five include flags and activeOnly are always sent, so a caller must choose true
            // or false for every one of them.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("PersonSubmissionId", personSubmissionId),
                new DataParameter("JobId", jobId),
                new DataParameter("UserId", userId),
                new DataParameter("ContactId", contactId),
                new DataParameter("IncludeDraft", includeDraft),
                new DataParameter("IncludeProcessing", includeProcessing),
                new DataParameter("IncludePending", includePending),
                new DataParameter("IncludeSent", includeSent),
                new DataParameter("IncludeFailed", includeFailed),
                new DataParameter("ActiveOnly", activeOnly)
            };

            // This shares the procedure used by SelectFirst and by the private two-argument
            // Select, so any change to its parameter list affects all three callers.
            return this.Execute<Interfaces.IPersonSubmissionPostingHistorySelectDto, PersonSubmissionPostingHistorySelectDto>("ip_PersonSubmissionPostingHistorySelect", parameters);
        }

        /// <summary>
        /// Selects a collection spm.PersonSubmissionPostingHistory records.
        /// </summary>
        /// <param name="personSubmissionId">The value for the Person Submission Id.</param>
        /// <returns>Selects or returns a collection of IPersonSubmissionPostingHistorySelectDto.</returns>
        public ICollection<Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects.IPersonSubmissionPostingHistorySelectDto> SelectBySubmissionId(int personSubmissionId)
        {
            // Goes through the private overload, which sends only PersonSubmissionId and JobId;
            // the status flags and activeOnly are not passed here at all, so their values come
            // from whatever the procedure does when they are absent.
            return this.Select(personSubmissionId, null);
        }

        /// <summary>
        /// Selects a collection spm.PersonSubmissionPostingHistory records.
        /// </summary>
        /// <param name="jobId">The value for the Job Id.</param>
        /// <returns>Selects or returns a collection of IPersonSubmissionPostingHistorySelectDto.</returns>
        public ICollection<Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects.IPersonSubmissionPostingHistorySelectDto> SelectByJobId(int jobId)
        {
            // Mirrors SelectBySubmissionId with the job filter instead; the submission filter is
            // left null.
            return this.Select(null, jobId);
        }

        /// <summary>
        /// Inserts a single spm.PersonSubmissionPostingHistory record.
        /// </summary>
        /// <param name="dto">IPersonSubmissionPostingHistoryDto.</param>
        /// <returns>True for success; false otherwise.</returns>
        public override bool Insert(Interfaces.IPersonSubmissionPostingHistoryDto dto)
        {
            // The Id is not sent because the procedure creates it; RecordStatus and ModifiedUserId
            // are also not passed on insert.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("PersonSubmissionId", dto.PersonSubmissionId),
                new DataParameter("PostedDateTime", dto.PostedDateTime),
                new DataParameter("PostedByUserId", dto.PostedByUserId),
                new DataParameter("SendMethod", dto.SendMethod),
                new DataParameter("MainRecipientCompanyContactId", dto.MainRecipientCompanyContactId),
                new DataParameter("Status", dto.Status),
                new DataParameter("TargetTableId", dto.TargetTableId),
                new DataParameter("PostingType", dto.PostingType)
            };

            // The scalar result of the insert procedure is written back onto the caller's dto, so
            // the same object carries the new key after this call.
            dto.Id = this.ExecuteScalar<int>("ip_PersonSubmissionPostingHistoryInsert", parameters);

            // Success is judged only by a positive key; a result of zero or less reports failure,
            // but dto.Id is still overwritten with that value.
            return dto.Id > 0;
        }

        /// <summary>
        /// Updates a single spm.PersonSubmissionPostingHistory record.
        /// </summary>
        /// <param name="dto">IPersonSubmissionPostingHistoryDto.</param>
        /// <returns>True for success; false otherwise.</returns>
        public override bool Update(Interfaces.IPersonSubmissionPostingHistoryDto dto)
        {
            // Unlike Insert, PersonSubmissionId and CreatedUserId are not sent, so an update
            // cannot move a record to another submission; Id picks the row.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId),
                new DataParameter("PostedDateTime", dto.PostedDateTime),
                new DataParameter("PostedByUserId", dto.PostedByUserId),
                new DataParameter("SendMethod", dto.SendMethod),
                new DataParameter("MainRecipientCompanyContactId", dto.MainRecipientCompanyContactId),
                new DataParameter("Status", dto.Status),
                new DataParameter("TargetTableId", dto.TargetTableId),
                new DataParameter("PostingType", dto.PostingType)
            };

            return this.ExecuteNonQuery("ip_PersonSubmissionPostingHistoryUpdate", parameters);
        }

        /// <summary>
        /// Changes the status of several records in one call; idList is a single string handed to
        /// the procedure unchanged, so its format is whatever the procedure parses.
        /// </summary>
        public bool UpdateStatus(string idList, byte status, int modifiedUserId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("idList", idList ),
                new DataParameter("Status", status ),
                new DataParameter("ModifiedUserId", modifiedUserId )
            };

            return this.ExecuteNonQuery("ip_PersonSubmissionPostingHistoryStatusUpdate", parameters);
        }

        /// <summary>
        /// Both lists are passed as strings and interpreted by the procedure; no parsing or
        /// checking of them happens here.
        /// </summary>
        public bool UpdateStatusAndRecipients(int userId, string postingHistoryIdList, string contactIdList)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("UserId", userId),
                new DataParameter("PostingHistoryIdList", postingHistoryIdList),
                new DataParameter("ContactIdList", contactIdList)
            };

            return this.ExecuteNonQuery("ip_PersonSubmissionPostingHistorySendingDataStatusUpdate", parameters);
        }

        /// <summary>
        /// Updates the recipients for a posting history record.
        /// </summary>
        /// <param name="postingHistoryId">The posting history ID</param>
        /// <param name="recipientContactIdList">List of recipient contact IDs</param>
        /// <param name="createdUserId">User ID performing the update</param>
        /// <returns>True for success; false otherwise.</returns>
        public bool UpdateRecipients(int postingHistoryId, string recipientContactIdList, int createdUserId)
        {
            // The recipient list is one string parameter, so no count or content check is made
            // before the call.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("PostingHistoryId", postingHistoryId),
                new DataParameter("RecipientContactIdList", recipientContactIdList),
                new DataParameter("CreatedUserId", createdUserId)
            };

            return this.ExecuteNonQuery("ip_PersonSubmissionPostingHistoryRecipientsUpdate", parameters);
        }

        /// <summary>
        /// Deletes a single spm.PersonSubmissionPostingHistory record.
        /// </summary>
        /// <param name="dto">IPersonSubmissionPostingHistoryDto.</param>
        /// <returns>True for success; false otherwise.</returns>
        public override bool Delete(Interfaces.IPersonSubmissionPostingHistoryDto dto)
        {
            // PersonSubmissionId is sent with the Id, so the dto must carry both values for the
            // delete procedure.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("PersonSubmissionId", dto.PersonSubmissionId)
            };

            return this.ExecuteNonQuery("ip_PersonSubmissionPostingHistoryDelete", parameters);
        }

        /// <summary>
        /// Sends only the two id filters to the shared select procedure, leaving out every status
        /// flag and activeOnly.
        /// </summary>
        private ICollection<Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects.IPersonSubmissionPostingHistorySelectDto> Select(int? personSubmissionId, int? jobId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("PersonSubmissionId", personSubmissionId),
                new DataParameter("JobId", jobId)
            };

            return this.Execute<Interfaces.IPersonSubmissionPostingHistorySelectDto, PersonSubmissionPostingHistorySelectDto>("ip_PersonSubmissionPostingHistorySelect", parameters);
        }
        #endregion
    }
}
