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
    /// Data Integration class for the PrePlacement table
    /// </summary>
    public class PrePlacementDao : BaseDataAccessObject<Interfaces.IPrePlacementDto, PrePlacementDto>, IPrePlacementDao
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the PrePlacementDao class.
        /// </summary>
        public PrePlacementDao(IDataProxy dataProxy = null) : base(dataProxy)
        {
        }
        #endregion
        #region Instance Methods
        /// <summary>
        /// Selects a collection jpm.PrePlacement records.
        /// </summary>
        /// <param name="id">The value for the Id.</param>
        /// <param name="personId">The value for the Person Id.</param>
        /// <param name="jobId">The value for the Job Id.</param>
        /// <returns>Selects or returns a collection of IPrePlacementSelectDto.</returns>
        public ICollection<Interfaces.IPrePlacementSelectDto> Select(int? id = null, int? personId = null, int? jobId = null)
        {
            // Every filter defaults to null, so a call with no arguments sends three nulls and
            // leaves it to the procedure what that returns.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", id),
                new DataParameter("PersonId", personId),
                new DataParameter("JobId", jobId),
            };

            // The same procedure is used by SelectFirst with only Id supplied.
            return this.Execute<Interfaces.IPrePlacementSelectDto, PrePlacementSelectDto>("ip_PrePlacementSelect", parameters);
        }

        /// <summary>
        /// Selects a single jpm.PrePlacement record.
        /// </summary>
        /// <param name="id">The value for the last known Id</param>
        /// <returns>Selects or returns a single IPrePlacementSelectDto.</returns>
        public Interfaces.IPrePlacementSelectDto SelectFirst(int id)
        {
            // Only Id is sent here, while Select always sends all three keys, some of them null.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", id)
            };

            // Only the first mapped row is returned.
            return this.ExecuteFirst<Interfaces.IPrePlacementSelectDto, PrePlacementSelectDto>("ip_PrePlacementSelect", parameters);
        }

        /// <summary>
        /// Inserts a single jpm.PrePlacement record.
        /// </summary>
        /// <param name="dto">IPrePlacementDto.</param>
        /// <returns>True for success; false otherwise.</returns>
        public override bool Insert(Interfaces.IPrePlacementDto dto)
        {
            // RecordStatus is supplied on insert here, unlike the posting history insert; Id is
            // left for the procedure to create.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("JobId", dto.JobId),
                new DataParameter("PlacementId", dto.PlacementId),
                new DataParameter("PersonId", dto.PersonId),
                new DataParameter("JobTitle", dto.JobTitle),
                new DataParameter("StartDate", dto.StartDate),
                new DataParameter("EndDate", dto.EndDate),
                new DataParameter("StatusListItemId", dto.StatusListItemId),
                new DataParameter("EmploymentType", dto.EmploymentType),
                new DataParameter("Liklihood", dto.Liklihood),
                new DataParameter("Notes", dto.Notes),
            };

            // The new key from the procedure is stored back onto the passed dto.
            dto.Id = this.ExecuteScalar<int>("ip_PrePlacementInsert", parameters);

            // A key of zero or less counts as failure, yet it has already been written to dto.Id.
            return dto.Id > 0;
        }

        /// <summary>
        /// Updates a single jpm.PrePlacement record.
        /// </summary>
        /// <param name="dto">IPrePlacementDto.</param>
        /// <returns>True for success; false otherwise.</returns>
        public override bool Update(Interfaces.IPrePlacementDto dto)
        {
            // Every field is sent, so a dto with unset values will overwrite the stored ones
            // rather than leave them as they were.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId),
                new DataParameter("JobId", dto.JobId),
                new DataParameter("PlacementId", dto.PlacementId),
                new DataParameter("PersonId", dto.PersonId),
                new DataParameter("JobTitle", dto.JobTitle),
                new DataParameter("StartDate", dto.StartDate),
                new DataParameter("EndDate", dto.EndDate),
                new DataParameter("StatusListItemId", dto.StatusListItemId),
                new DataParameter("EmploymentType", dto.EmploymentType),
                new DataParameter("Liklihood", dto.Liklihood),
                new DataParameter("Notes", dto.Notes),
            };

            return this.ExecuteNonQuery("ip_PrePlacementUpdate", parameters);
        }

        /// <summary>
        /// Deletes a single jpm.PrePlacement record.
        /// </summary>
        /// <param name="dto">IPrePlacementDto.</param>
        /// <returns>True for success; false otherwise.</returns>
        public override bool Delete(Interfaces.IPrePlacementDto dto)
        {
            // Only the Id is needed for a delete; the other dto fields are ignored.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", dto.Id)
            };

            return this.ExecuteNonQuery("ip_PrePlacementDelete", parameters);
        }
        #endregion
    }
}
