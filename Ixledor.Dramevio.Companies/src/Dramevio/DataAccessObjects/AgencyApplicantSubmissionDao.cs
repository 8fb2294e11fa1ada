/*
 * Reads and writes agency applicant submissions by calling stored procedures through the base data
 * access object. Each method turns its arguments or a DTO's properties into a freshly built list
 * of input parameters and passes it, with a procedure name, to one inherited helper. ExecuteFirst
 * fetches one submission by Id, and Execute returns a list filtered by agency company, job and
 * tier. ExecuteScalar serves Insert, which writes the returned key back into the DTO, and
 * ExecuteNonQuery serves Update and Delete. The class holds no state of its own, so calls need no
 * particular order, though Update and Delete locate rows only through dto.Id.
 */
namespace Ixledor.Dramevio.DataAccessObjects
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Common.DataProxies;
    using Common.Interfaces.DataAccessObjects;
    using DataTransferObjects;
    using Interfaces.Companies.DataAccessObjects;
    using Interfaces.Companies.DataTransferObjects;

    /// <summary>
    /// The generic arguments tie the base class to IAgencyApplicantSubmissionDto and its concrete
    /// AgencyApplicantSubmissionDto, and Insert, Update and Delete override base members to supply
    /// the procedure calls.
    /// </summary>
    public class AgencyApplicantSubmissionDao : BaseDataAccessObject<IAgencyApplicantSubmissionDto, AgencyApplicantSubmissionDto>, IAgencyApplicantSubmissionDao
    {
        #region Public
        #region Methods
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the AgencyApplicantSubmissionDao class.
        /// </summary>
        /// <param name="dataProxy">A proxy for another data access object</param>
        public AgencyApplicantSubmissionDao(IDataProxy dataProxy)
            : base(dataProxy, null)
        {
        }
        #endregion // Constructors

        #region Select
        #region First
        /// <summary>
        /// Selects an AgencyApplicantSubmissionSelectDto
        /// </summary>
        /// <param name="id">Id of the AgencyApplicantSubmission to be retrieved</param>
        [CLSCompliant(false)]
        public IAgencyApplicantSubmissionSelectDto SelectFirst(int id)
        {
            #region Database
            // A single Id parameter is all this lookup sends to pick one submission.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input)
            };

            // Uses the procedure that the collection Select also calls, told apart only by the
            // parameters supplied. The row is built as an AgencyApplicantSubmissionSelectDto and
            // returned through its interface, and the result when no row matches is left to
            // ExecuteFirst.
            return ExecuteFirst<IAgencyApplicantSubmissionSelectDto, AgencyApplicantSubmissionSelectDto>("ip_AgencyApplicantSubmissionSelect", parameters, CommandType.StoredProcedure);
            #endregion // Database
        }
        #endregion // First

        #region Collection
        /// <summary>
        /// Selects a list of AgencyApplicantSubmissions
        /// </summary>
        /// <param name="agencyCompanyId">Id of the company the submission belongs</param>
        /// <param name="jobId">Id of the job of the submission</param>
        /// <param name="agencyTierDetail">Agency tier detail</param>
        [CLSCompliant(false)]
        public ICollection<IAgencyApplicantSubmissionSelectDto> Select(int agencyCompanyId, int jobId, int agencyTierDetail)
        {
            #region Database
            // All three filters are plain ints, unlike the nullable filters in the record link
            // Select, so a caller must always give a value for each. For example, Select(7, 12, 3)
            // sends AgencyCompanyId 7, JobId 12 and AgencyTierDetail 3. The third name is
            // AgencyTierDetail, not the AgencyTierDetailId that Insert and Update use.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("AgencyCompanyId", agencyCompanyId, ParameterDirection.Input),
                new DataParameter("JobId", jobId, ParameterDirection.Input),
                new DataParameter("AgencyTierDetail", agencyTierDetail, ParameterDirection.Input)
            };
            // Each returned row becomes an AgencyApplicantSubmissionSelectDto, exposed through the
            // select interface in the resulting collection.
            return Execute<IAgencyApplicantSubmissionSelectDto, AgencyApplicantSubmissionSelectDto>("ip_AgencyApplicantSubmissionSelect", parameters, CommandType.StoredProcedure);
            #endregion // Database
        }
        #endregion // Collection
        #endregion // Select

        #region CRUD
        #region Insert
        /// <summary>
        /// Inserts a AgencyApplicantSubmissionDto
        /// </summary>
        /// <param name="dto">AgencyApplicantSubmissionDto to be inserted</param>
        [CLSCompliant(false)]
        public override bool Insert(IAgencyApplicantSubmissionDto dto)
        {
            #region Database
            // No Id is sent because the key is produced by the insert. The name, availability,
            // notice and rate values all travel as separate parameters, and a null dto fails with
            // NullReferenceException while this list is being built, before the procedure runs.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("AgencyCompanyId", dto.AgencyCompanyId, ParameterDirection.Input),
                new DataParameter("PreviousAgencyApplicantSubmissionId", dto.PreviousAgencyApplicantSubmissionId, ParameterDirection.Input),
                new DataParameter("JobId", dto.JobId, ParameterDirection.Input),
                new DataParameter("AgencyTierDetailId", dto.AgencyTierDetailId, ParameterDirection.Input),
                new DataParameter("Title", dto.Title, ParameterDirection.Input),
                new DataParameter("FirstName", dto.FirstName, ParameterDirection.Input),
                new DataParameter("MiddleName", dto.MiddleName, ParameterDirection.Input),
                new DataParameter("LastName", dto.LastName, ParameterDirection.Input),
                new DataParameter("NextAvailableDate", dto.NextAvailableDate, ParameterDirection.Input),
                new DataParameter("NoticePeriod", dto.NoticePeriod, ParameterDirection.Input),
                new DataParameter("NoticeInterval", dto.NoticeInterval, ParameterDirection.Input),
                new DataParameter("AvailabilityType", dto.AvailabilityType, ParameterDirection.Input),
                new DataParameter("SubmittedRateSalary", dto.SubmittedRateSalary, ParameterDirection.Input),
                new DataParameter("SubmittedContractRateInterval", dto.SubmittedContractRateInterval, ParameterDirection.Input),
                new DataParameter("Notes", dto.Notes, ParameterDirection.Input),
                new DataParameter("StatusListItemId", dto.StatusListItemId, ParameterDirection.Input),
                new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input)
            };

            // Whatever the procedure returns replaces dto.Id, so after the call the DTO holds
            // either the new key or the non-positive value that marks failure.
            dto.Id = ExecuteScalar<int>("ip_AgencyApplicantSubmissionInsert", parameters, CommandType.StoredProcedure);
            // Reports success only for a positive key: a returned 15 gives true, while a returned
            // 0 gives false and leaves dto.Id at 0.
            return (dto.Id > 0);
            #endregion // Database
        }
        #endregion // Insert

        #region Update
        /// <summary>
        /// Updates a AgencyApplicantSubmissionDto
        /// </summary>
        /// <param name="dto">AgencyApplicantSubmissionDto to be updated</param>
        [CLSCompliant(false)]
        public override bool Update(IAgencyApplicantSubmissionDto dto)
        {
            #region Database
            // Sends the eighteen fields Insert passes besides CreatedUserId, plus Id to choose the
            // row and ModifiedUserId. Each field is read from the DTO and sent whether or not it
            // changed, so the DTO should carry every current value.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("AgencyCompanyId", dto.AgencyCompanyId, ParameterDirection.Input),
                new DataParameter("PreviousAgencyApplicantSubmissionId", dto.PreviousAgencyApplicantSubmissionId, ParameterDirection.Input),
                new DataParameter("JobId", dto.JobId, ParameterDirection.Input),
                new DataParameter("AgencyTierDetailId", dto.AgencyTierDetailId, ParameterDirection.Input),
                new DataParameter("Title", dto.Title, ParameterDirection.Input),
                new DataParameter("FirstName", dto.FirstName, ParameterDirection.Input),
                new DataParameter("MiddleName", dto.MiddleName, ParameterDirection.Input),
                new DataParameter("LastName", dto.LastName, ParameterDirection.Input),
                new DataParameter("NextAvailableDate", dto.NextAvailableDate, ParameterDirection.Input),
                new DataParameter("NoticePeriod", dto.NoticePeriod, ParameterDirection.Input),
                new DataParameter("NoticeInterval", dto.NoticeInterval, ParameterDirection.Input),
                new DataParameter("AvailabilityType", dto.AvailabilityType, ParameterDirection.Input),
                new DataParameter("SubmittedRateSalary", dto.SubmittedRateSalary, ParameterDirection.Input),
                new DataParameter("SubmittedContractRateInterval", dto.SubmittedContractRateInterval, ParameterDirection.Input),
                new DataParameter("Notes", dto.Notes, ParameterDirection.Input),
                new DataParameter("StatusListItemId", dto.StatusListItemId, ParameterDirection.Input),
                new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input)
            };

            // No extra check is made here; the bool from ExecuteNonQuery is the method's result.
            return ExecuteNonQuery("ip_AgencyApplicantSubmissionUpdate", parameters, CommandType.StoredProcedure);
            #endregion // Database
        }
        #endregion // Update

        #region Delete
        /// <summary>
        /// Deletes a AgencyApplicantSubmissionDto
        /// </summary>
        /// <param name="dto">AgencyApplicantSubmissionDto to be deleted</param>
        [CLSCompliant(false)]
        public override bool Delete(IAgencyApplicantSubmissionDto dto)
        {
            #region Database
            // Only the key is passed, so Delete ignores the rest of the DTO.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input)
            };

            // The success flag comes straight from ExecuteNonQuery, just as in Update.
            return ExecuteNonQuery("ip_AgencyApplicantSubmissionDelete", parameters, CommandType.StoredProcedure);
            #endregion // Database
        }
        #endregion // Delete
        #endregion // CRUD
        #endregion // Methods
        #endregion // Public
    }
}
