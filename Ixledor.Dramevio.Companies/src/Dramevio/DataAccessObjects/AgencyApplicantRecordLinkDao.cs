/*
 * Maps agency applicant record links to and from stored procedures through the execute helpers
 * inherited from the base data access object. Each public method builds a fresh list of input
 * parameters from its arguments or from the DTO's properties. It then hands that list and a
 * procedure name to one helper: ExecuteFirst for one row by Id, Execute for a filtered collection,
 * ExecuteScalar for an insert that yields the new Id, and ExecuteNonQuery for update and delete.
 * The class keeps no state beyond what its constructor passes to the base class, so the methods
 * need no particular call order. Update and Delete find their row only through dto.Id, such as the
 * value Insert writes back.
 */
namespace Ixledor.Dramevio.DataAccessObjects
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Common.DataProxies;
    using Common.Interfaces.DataAccessObjects;
    using DataTransferObjects;
    using Interfaces.Companies.DataAccessObjects;
    using Interfaces.Companies.DataTransferObjects;

    /// <summary>
    /// The generic arguments bind the base class to IAgencyApplicantRecordLinkDto and its concrete
    /// AgencyApplicantRecordLinkDto, and the Insert, Update and Delete overrides below supply the
    /// procedure calls for those base members.
    /// </summary>
    public class AgencyApplicantRecordLinkDao : BaseDataAccessObject<IAgencyApplicantRecordLinkDto, AgencyApplicantRecordLinkDto>, IAgencyApplicantRecordLinkDao
    {
        #region Public
        #region Methods
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the AgencyApplicantRecordLinkDao class.
        /// </summary>
        /// <param name="dataProxy">A proxy for another data access object</param>
        public AgencyApplicantRecordLinkDao(IDataProxy dataProxy)
            : base(dataProxy, null)
        {
        }
        #endregion // Constructors

        #region Select
        #region First
        /// <summary>
        /// Selects an AgencyApplicantRecordLinkSelectDto
        /// </summary>
        /// <param name="id">Id of the AgencyApplicantRecordLink to be retrieved</param>
        [CLSCompliant(false)]
        public IAgencyApplicantRecordLinkSelectDto SelectFirst(int id)
        {
            #region Database
            // Only the Id goes in, and the list is built anew on each call, so no parameter object
            // is shared between calls.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input)
            };

            // Calls the same procedure as the collection Select but supplies only Id; the base
            // helper fills an AgencyApplicantRecordLinkSelectDto and returns it as the interface
            // type, and what comes back when no row matches is decided by ExecuteFirst.
            return ExecuteFirst<IAgencyApplicantRecordLinkSelectDto, AgencyApplicantRecordLinkSelectDto>("ip_AgencyApplicantRecordLinkSelect", parameters, CommandType.StoredProcedure);
            #endregion // Database
        }
        #endregion // First

        #region Collection
        /// <summary>
        /// Selects a list of AgencyApplicantRecordLinks
        /// </summary>
        /// <param name="statusListItemId">StatusListItemId of the AgencyApplicantRecordLinks to be retrieved</param>
        /// <param name="jobFunctionListItemId">JobFunctionListItemId of the AgencyApplicantRecordLinks to be retrieved</param>
        /// <param name="companyId">CompanyId of the AgencyApplicantRecordLinks to be retrieved</param>
        /// <param name="suppliedCompanyContactId">SuppliedCompanyContactId of the AgencyApplicantRecordLinks to be retrieved</param>
        /// <param name="isCurrent">isCurrent of the AgencyApplicantRecordLinks to be retrieved</param>
        /// <param name="jobId">Job Id</param>
        /// <param name="receivedFromDate">Received from date</param>
        /// <param name="receivedToDate">Received to date</param>
        [CLSCompliant(false)]
        public ICollection<IAgencyApplicantRecordLinkSelectDto> Select(int? statusListItemId, int? jobFunctionListItemId, int? companyId, int? suppliedCompanyContactId, bool isCurrent, int? jobId, DateTime? receivedFromDate, DateTime? receivedToDate)
        {
            #region Database
            // All eight filters are sent on every call, nulls included and passed unchanged. For
            // example, Select(null, null, 5, null, true, null, null, null) sends CompanyId 5 and
            // IsCurrent true with the other six null. isCurrent is the one filter that cannot be
            // null, so a caller always chooses true or false.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("StatusListItemId", statusListItemId, ParameterDirection.Input),
                new DataParameter("JobFunctionListItemId", jobFunctionListItemId, ParameterDirection.Input),
                new DataParameter("CompanyId", companyId, ParameterDirection.Input),
                new DataParameter("SuppliedCompanyContactId", suppliedCompanyContactId, ParameterDirection.Input),
                new DataParameter("IsCurrent", isCurrent, ParameterDirection.Input),
                new DataParameter("JobId", jobId, ParameterDirection.Input),
                new DataParameter("ReceivedFromDate", receivedFromDate, ParameterDirection.Input),
                new DataParameter("ReceivedToDate", receivedToDate, ParameterDirection.Input)
            };
            // Each returned row is materialised as an AgencyApplicantRecordLinkSelectDto and
            // handed back in a collection typed by the select interface.
            return Execute<IAgencyApplicantRecordLinkSelectDto, AgencyApplicantRecordLinkSelectDto>("ip_AgencyApplicantRecordLinkSelect", parameters, CommandType.StoredProcedure);
            #endregion // Database
        }
        #endregion // Collection
        #endregion // Select

        #region CRUD
        #region Insert
        /// <summary>
        /// Inserts a AgencyApplicantRecordLinkDto
        /// </summary>
        /// <param name="dto">AgencyApplicantRecordLinkDto to be inserted</param>
        [CLSCompliant(false)]
        public override bool Insert(IAgencyApplicantRecordLinkDto dto)
        {
            #region Database
            // Id is left out because the new key comes back from the procedure, and CreatedUserId
            // is sent here where Update sends ModifiedUserId. A null dto throws
            // NullReferenceException at the first property read, before any database call is made.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("AgencyCompanyId", dto.AgencyCompanyId, ParameterDirection.Input),
                new DataParameter("SuppliedCompanyContactId", dto.SuppliedCompanyContactId, ParameterDirection.Input),
                new DataParameter("AgencyTierDetailId", dto.AgencyTierDetailId, ParameterDirection.Input),
                new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input),
                new DataParameter("JobId", dto.JobId, ParameterDirection.Input),
                new DataParameter("ReceivedDate", dto.ReceivedDate, ParameterDirection.Input),
                new DataParameter("ReleasedDate", dto.ReleasedDate, ParameterDirection.Input),
                new DataParameter("StatusListItemId", dto.StatusListItemId, ParameterDirection.Input),
                new DataParameter("JobFunctionListItemId", dto.JobFunctionListItemId, ParameterDirection.Input),
                new DataParameter("Notes", dto.Notes, ParameterDirection.Input),                
                new DataParameter("Status", dto.Status, ParameterDirection.Input)
            };

            // The scalar result overwrites dto.Id whatever its value, so the caller's object
            // carries the new key afterwards; for example, a returned 42 leaves dto.Id at 42.
            dto.Id = ExecuteScalar<int>("ip_AgencyApplicantRecordLinkInsert", parameters, CommandType.StoredProcedure);
            // Success means a positive key: 42 gives true, while 0 or a negative value gives false
            // yet still leaves that value in dto.Id.
            return (dto.Id > 0);
            #endregion // Database
        }
        #endregion // Insert

        #region Update
        /// <summary>
        /// Updates a AgencyApplicantRecordLinkDto
        /// </summary>
        /// <param name="dto">AgencyApplicantRecordLinkDto to be updated</param>
        [CLSCompliant(false)]
        public override bool Update(IAgencyApplicantRecordLinkDto dto)
        {
            #region Database
            // Sends the same columns as Insert, plus Id to pick the row, with ModifiedUserId in
            // place of CreatedUserId; every field is read from the DTO and sent, including ones
            // the caller never changed.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("AgencyCompanyId", dto.AgencyCompanyId, ParameterDirection.Input),
                new DataParameter("SuppliedCompanyContactId", dto.SuppliedCompanyContactId, ParameterDirection.Input),
                new DataParameter("AgencyTierDetailId", dto.AgencyTierDetailId, ParameterDirection.Input),
                new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input),
                new DataParameter("JobId", dto.JobId, ParameterDirection.Input),
                new DataParameter("ReceivedDate", dto.ReceivedDate, ParameterDirection.Input),
                new DataParameter("ReleasedDate", dto.ReleasedDate, ParameterDirection.Input),
                new DataParameter("StatusListItemId", dto.StatusListItemId, ParameterDirection.Input),
                new DataParameter("JobFunctionListItemId", dto.JobFunctionListItemId, ParameterDirection.Input),
                new DataParameter("Notes", dto.Notes, ParameterDirection.Input),                
                new DataParameter("Status", dto.Status, ParameterDirection.Input)
            };

            // The bool from ExecuteNonQuery is returned unchanged, and this method adds no check
            // of its own on the outcome.
            return ExecuteNonQuery("ip_AgencyApplicantRecordLinkUpdate", parameters, CommandType.StoredProcedure);
            #endregion // Database
        }
        #endregion // Update

        #region Delete
        /// <summary>
        /// Deletes a AgencyApplicantRecordLinkDto
        /// </summary>
        /// <param name="dto">AgencyApplicantRecordLinkDto to be deleted</param>
        [CLSCompliant(false)]
        public override bool Delete(IAgencyApplicantRecordLinkDto dto)
        {
            #region Database
            // Only dto.Id is read, so no other field of the DTO plays any part in which row is
            // deleted.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input)
            };

            // As with Update, the result is whatever ExecuteNonQuery reports, and a dto whose Id
            // was never assigned sends that unassigned value as the key.
            return ExecuteNonQuery("ip_AgencyApplicantRecordLinkDelete", parameters, CommandType.StoredProcedure);
            #endregion // Database
        }
        #endregion // Delete
        #endregion // CRUD
        #endregion // Methods
        #endregion // Public
    }
}
