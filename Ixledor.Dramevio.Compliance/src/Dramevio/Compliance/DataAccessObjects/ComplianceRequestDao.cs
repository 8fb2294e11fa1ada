namespace Ixledor.Dramevio.Compliance.DataAccessObjects
{
    using System.Collections.Generic;
    using System.Data;

    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Common.Interfaces.DataTransferObjects;
    using Ixledor.Common.DataProxies;
    using Ixledor.Dramevio.Compliance.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    /// <summary>
    /// Represents the ComplianceRequest data access object class.
    /// </summary>
    public class ComplianceRequestDao : BaseDataAccessObject<IComplianceRequestDto, ComplianceRequestDto>, IComplianceRequestDao
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the ComplianceRequestDao class.
        /// </summary>
        /// <param name="dataProxy">
        /// The data proxy.
        /// </param>
        public ComplianceRequestDao(IDataProxy dataProxy = null) : base(dataProxy)
        {
        }

        #endregion

        #region method

        /// <summary>
        /// Selects a ComplianceRequest.
        /// </summary>
        /// <param name="sourceTableId">
        /// The source table Id.
        /// </param>
        /// <param name="sourceRecordId">
        /// The source record Id.
        /// </param>
        /// <param name="targetTableId">
        /// The target table Id.
        /// </param>
        /// <param name="targetRecordId">
        /// The target record Id.
        /// </param>
        /// <param name="requestedUserId">
        /// The requested user Id.
        /// </param>
        /// <param name="isIncomplete">
        /// Is incomplete.
        /// </param>
        /// <param name="includeRecordName">
        /// include record name on source table.
        /// </param>
        /// <returns>
        /// The <see cref="ICollection{IComplianceRequestSelectDto}"/>.
        /// </returns>
        public ICollection<IComplianceRequestSelectDto> Select(int? sourceTableId = null, int? sourceRecordId = null, int? targetTableId = null, int? targetRecordId = null, int? requestedUserId = null, bool isIncomplete = false, bool includeRecordName = true)
        {
            // Every filter is sent to ip_ComplianceRequestSelect even when it is null, so these
            // names must match the procedure's parameters exactly. How a null filter is applied is
            // decided by the procedure.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("SourceTableId", sourceTableId),
                new DataParameter("SourceRecordId", sourceRecordId),
                new DataParameter("TargetTableId", targetTableId),
                new DataParameter("TargetRecordId", targetRecordId),
                new DataParameter("RequestedUserId", requestedUserId),
                new DataParameter("IsIncomplete", isIncomplete),
            };

            // Each result row is returned as a ComplianceRequestSelectDto through the
            // IComplianceRequestSelectDto interface. An empty result gives a collection rather
            // than a single item.
            return this.Execute<IComplianceRequestSelectDto, ComplianceRequestSelectDto>("ip_ComplianceRequestSelect", parameters, CommandType.StoredProcedure);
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
        public override bool Insert(IComplianceRequestDto dto)
        {
            // Id, RecordStatus and IsCancelled are not sent, so values set on the DTO for these
            // are not written by an insert. The new key comes back from the procedure instead.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("SourceTableId", dto.SourceTableId),
                new DataParameter("SourceRecordId", dto.SourceRecordId),
                new DataParameter("TargetTableId", dto.TargetTableId),
                new DataParameter("TargetRecordId", dto.TargetRecordId),
                new DataParameter("RequestedUserId", dto.RequestedUserId),
                new DataParameter("RequiredByDateTime", dto.RequiredByDateTime),
                new DataParameter("Notes", dto.Notes),
                new DataParameter("Priority", dto.Priority),
                new DataParameter("GlobalComplianceGroupId", dto.GlobalComplianceGroupId),
                new DataParameter("JobFunctionListItemId", dto.JobFunctionListItemId)
            };

            // The procedure's scalar result overwrites dto.Id even when no row was created, so a
            // DTO reused after a failed insert no longer holds its old Id.
            dto.Id = this.ExecuteScalar<int>("ip_ComplianceRequestInsert", parameters, CommandType.StoredProcedure);

            // Only a positive key counts as success. A result of 0 returns false and leaves dto.Id
            // at 0.
            return dto.Id > 0;
        }

        /// <summary>
        /// Updates the specified DTO.
        /// </summary>
        /// <param name="dto">
        /// The DTO.
        /// </param>
        /// <returns>
        /// Returns true if the ComplianceRequest is updated; otherwise, false.
        /// </returns>
        public override bool Update(IComplianceRequestDto dto)
        {
            // Source and target table and record ids and CreatedUserId are not sent, so Update
            // cannot change them. Only the fields listed here reach ip_ComplianceRequestUpdate.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId),
                new DataParameter("RequestedUserId", dto.RequestedUserId),
                new DataParameter("RequiredByDateTime", dto.RequiredByDateTime),
                new DataParameter("Notes", dto.Notes),
                new DataParameter("Priority", dto.Priority),
                new DataParameter("GlobalComplianceGroupId", dto.GlobalComplianceGroupId),
                new DataParameter("JobFunctionListItemId", dto.JobFunctionListItemId),
                new DataParameter("IsCancelled", dto.IsCancelled),
            };

            return this.ExecuteNonQuery("ip_ComplianceRequestUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Deletes the specified ComplianceRequest
        /// </summary>
        /// <param name="dto">
        /// The dto.
        /// </param>
        /// <returns>
        /// Returns true if the ComplianceRequest is deleted; otherwise, false.
        /// </returns>
        public override bool Delete(IComplianceRequestDto dto)
        {
            // Only Id identifies the row to delete. Every other value on the DTO is ignored.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id)
            };

            return this.ExecuteNonQuery("ip_ComplianceRequestDelete", parameters, CommandType.StoredProcedure);
        }
        #endregion
    }
}
