using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.People.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Dramevio.Interfaces.People.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Data access layer for PersonRetainedDao class
    /// </summary>
    public class PersonRetainedDao : BaseDataAccessObject<IPersonRetainedDto, PersonRetainedDto>, IPersonRetainedDao
    {
        /// <summary>
        /// Overridden constructor.
        /// </summary>
        /// <param name="dataProxy">Object containing the connectionString, commandTimeout, dataReaderBehaviour, transactionConnection and transactionCommand<seealso cref="IDataProxy"/></param>
        public PersonRetainedDao(IDataProxy dataProxy = null) : base(dataProxy)
        {
        }

        /// <summary>
        /// Select rows from PersonRetained selecting specific PersonRetained primary key (optionally place other filters).
        /// </summary>
        /// <param name="id">Unique system id</param>
        /// <param name="personId">Unique system id</param>
        /// <returns>A collection of PersonRetainedSelectDto containing selected rows</returns>
        public ICollection<IPersonRetainedSelectDto> Select(int id, int personId)
        {
            // Both the record id and the person id are sent to ip_PersonRetainedSelect, so any
            // filtering or matching between the two happens in the procedure and not here.
            IList<IDataParameter> dataParameters = new List<IDataParameter>();
            dataParameters.Add(new DataParameter("Id", id, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("PersonId", personId, ParameterDirection.Input));
            // The result is a collection even though an id is given, so callers should expect
            // zero, one or more rows.
            return Execute<IPersonRetainedSelectDto, PersonRetainedSelectDto>("ip_PersonRetainedSelect", dataParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Insert new row in PersonRetained.
        /// </summary>
        /// <param name="dto">An instance of IPersonRetainedDto that contains information from DB row. <seealso cref="IPersonRetainedDto"/></param>
        /// <returns>true</returns>
        public override bool Insert(IPersonRetainedDto dto)
        {
            // CreatedUserId is sent on insert while RecordStatus and the modified fields are not,
            // so those are left to the procedure or to column defaults.
            IList<IDataParameter> dataParameters = new List<IDataParameter>();
            dataParameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("CompanyId", dto.CompanyId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("JobId", dto.JobId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("ReleaseDate", dto.ReleaseDate, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("Notes", dto.Notes, ParameterDirection.Input));

            // The scalar the procedure returns is written back into dto.Id, so the caller's object
            // carries the new key after the call.
            dto.Id = ExecuteScalar<int>("ip_PersonRetainedInsert", dataParameters, CommandType.StoredProcedure);

            // This always returns true once the call returns; a failure shows up only as an
            // exception from ExecuteScalar, and the returned id is never checked.
            return true;
        }

        /// <summary>
        /// Updates row with specific id in PersonRetained.
        /// </summary>
        /// <param name="dto">An instance of IPersonRetainedDto that contains updated information. <seealso cref="IPersonRetainedDto"/></param>
        /// <returns>true/false</returns>
        public override bool Update(IPersonRetainedDto dto)
        {
            // Update sends ModifiedDateTime from the dto, so the caller has to set it before
            // calling; CreatedUserId is not sent and so cannot be changed here.
            IList<IDataParameter> dataParameters = new List<IDataParameter>();
            dataParameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("ModifiedDateTime", dto.ModifiedDateTime, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("CompanyId", dto.CompanyId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("JobId", dto.JobId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("ReleaseDate", dto.ReleaseDate, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("Notes", dto.Notes, ParameterDirection.Input));
            return ExecuteNonQuery("ip_PersonRetainedUpdate", dataParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Deletes row with specific id in PersonRetained.
        /// </summary>
        /// <param name="dto">An instance of IPersonRetainedDto with specific id to be deleted. <seealso cref="IPersonRetainedDto"/></param>
        /// <returns>true/false</returns>
        public override bool Delete(IPersonRetainedDto dto)
        {
            // Delete sends PersonId and CompanyId along with Id, so a dto that carries only the id
            // may not match the row the procedure is meant to remove.
            IList<IDataParameter> dataParameters = new List<IDataParameter>();
            dataParameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("CompanyId", dto.CompanyId, ParameterDirection.Input));
            return ExecuteNonQuery("ip_PersonRetainedDelete", dataParameters, CommandType.StoredProcedure);
        }
    }
}
