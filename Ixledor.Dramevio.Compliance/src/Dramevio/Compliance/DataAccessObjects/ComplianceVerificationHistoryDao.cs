namespace Ixledor.Dramevio.Compliance.DataAccessObjects
{
    using System.Collections.Generic;
    using System.Data;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Common.Interfaces.DataTransferObjects;
    using Ixledor.Common.DataProxies;
    using Ixledor.Dramevio.Compliance.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.UserFields.DataAccessObjects;

    /// <summary>
    /// Represents the ComplianceVerificationHistory data access object class.
    /// </summary>
    public class ComplianceVerificationHistoryDao : BaseDataAccessObject<IComplianceVerificationHistoryDto, ComplianceVerificationHistoryDto>, IComplianceVerificationHistoryDao
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the ComplianceVerificationHistoryDao class.
        /// </summary>
        /// <param name="dataProxy">
        /// The data proxy.
        /// </param>
        public ComplianceVerificationHistoryDao(IDataProxy dataProxy = null) : base(dataProxy)
        {
        }

        #endregion

        #region method

        /// <summary>
        /// Gets the first complianceVerificationHistory by specific id.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <returns>
        /// Returns the with the specified selected dto
        /// </returns>
        public IComplianceVerificationHistorySelectDto SelectFirst(int id)
        {
            // This uses the same procedure as Select(int) but filters by Id instead of
            // UserFieldValueId. A parameter renamed here must also be renamed in
            // ip_ComplianceVerificationHistorySelect.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id)
            };

            // This returns one DTO rather than a collection, for callers that expect a single
            // history entry per Id.
            return this.ExecuteFirst<IComplianceVerificationHistorySelectDto, ComplianceVerificationHistorySelectDto>("ip_ComplianceVerificationHistorySelect", parameters, CommandType.StoredProcedure);
        }


        /// <summary>
        /// Gets the list of complianceVerificationhistories by the specificed user field value.
        /// </summary>
        /// <param name="userFieldValueId">
        /// The userFieldValue id.
        /// </param>
        /// <returns>
        /// Returns a list of complianceVerificationHistories
        /// </returns>
        public ICollection<IComplianceVerificationHistorySelectDto> Select(int userFieldValueId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserFieldValueId", userFieldValueId)
            };

            // This returns every history entry recorded against the user field value as a
            // collection.
            return this.Execute<IComplianceVerificationHistorySelectDto, ComplianceVerificationHistorySelectDto>("ip_ComplianceVerificationHistorySelect", parameters, CommandType.StoredProcedure);
        }


        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="dto">
        /// The dto.
        /// </param>
        /// <returns>
        /// Returns a boolean
        /// </returns>
        public override bool Insert(IComplianceVerificationHistoryDto dto)
        {
            // Unlike the compliance request insert, RecordStatus is written from the DTO on
            // insert. It must therefore hold the intended status before the call.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("UserFieldValueId", dto.UserFieldValueId),
                new DataParameter("VerificationStatus", dto.VerificationStatus),
                new DataParameter("Notes", dto.Notes)
            };

            // The scalar result replaces dto.Id whether or not the insert succeeded.
            dto.Id = this.ExecuteScalar<int>("ip_ComplianceVerificationHistoryInsert", parameters, CommandType.StoredProcedure);

            // Success means a positive key. A result of 0 returns false.
            return dto.Id > 0;
        }

        /// <summary>
        /// Updates the specified DTO.
        /// </summary>
        /// <param name="dto">
        /// The DTO.
        /// </param>
        /// <returns>
        /// Returns true if the ComplianceVerificationHistory is updated; otherwise, false.
        /// </returns>
        public override bool Update(IComplianceVerificationHistoryDto dto)
        {
            // UserFieldValueId is sent on update, so an entry can be re-pointed at another user
            // field value. CreatedUserId is not sent and stays as inserted.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId),
                new DataParameter("UserFieldValueId", dto.UserFieldValueId),
                new DataParameter("VerificationStatus", dto.VerificationStatus),
                new DataParameter("Notes", dto.Notes)
            };

            return this.ExecuteNonQuery("ip_ComplianceVerificationHistoryUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Deletes the specified ComplianceVerificationHistory
        /// </summary>
        /// <param name="dto">
        /// The dto.
        /// </param>
        /// <returns>
        /// Returns true if the ComplianceVerificationHistory is deleted; otherwise, false.
        /// </returns>
        public override bool Delete(IComplianceVerificationHistoryDto dto)
        {
            // Only Id is needed to delete. The rest of the DTO is not sent.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id)
            };

            return this.ExecuteNonQuery("ip_ComplianceVerificationHistoryDelete", parameters, CommandType.StoredProcedure);
        }
        #endregion
    }
}
