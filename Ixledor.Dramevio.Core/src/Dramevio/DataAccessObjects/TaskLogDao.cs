/*
 * Reads and writes task log records through named stored procedures, building a list of input
 * parameters for each call and passing it to the base-class executors. Insert writes the scalar
 * result into dto.Id, which Update and Delete then send as the key. CleanUp and Delete both call
 * ip_TaskLogDelete, but CleanUp sends only a fixed CleanUpDays value and Delete sends only an Id,
 * so the two differ only in the parameter passed.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class TaskLogDao : BaseDataAccessObject<ITaskLogDto, TaskLogDto>, ITaskLogDao
    {
        /// <summary>
        /// Unlike the other data access classes here, the proxy parameter has no default value, so
        /// every construction must pass an argument, which goes unchanged to the base class.
        /// </summary>
        public TaskLogDao(IDataProxy dataProxy)
            : base(dataProxy)
        { }

        //	Procedure	dbo.ip_TaskLogSelect	@ApplicationType

        public ICollection<ITaskLogSelectDto> Select(int? applicationType)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>();
            // A null applicationType is added as the parameter value as it stands; which rows that
            // yields is up to the procedure.
            dataParameters.Add(new DataParameter("ApplicationType", applicationType, ParameterDirection.Input));
            return Execute<ITaskLogSelectDto, TaskLogSelectDto>("ip_TaskLogSelect", dataParameters, CommandType.StoredProcedure);
        }

        public bool CleanUp()
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>();
            // The value 14 is fixed in code, so callers cannot choose it; changing it here changes
            // every cleanup run.
            dataParameters.Add(new DataParameter("CleanUpDays", 14, ParameterDirection.Input));
            // Same procedure as Delete, but with CleanUpDays in place of Id.
            return ExecuteNonQuery("ip_TaskLogDelete", dataParameters, CommandType.StoredProcedure);
        }

        //  Function	dbo.ip_TaskLogInsert	@CreatedUserId
        //	Parameter	dbo.ip_TaskLogInsert	@ApplicationType	Input
        //	Parameter	dbo.ip_TaskLogInsert	@TaskType	Input
        //	Parameter	dbo.ip_TaskLogInsert	@ComputerName	Input
        //	Parameter	dbo.ip_TaskLogInsert	@StartDateTime	Input
        //	Parameter	dbo.ip_TaskLogInsert	@EndDateTime	Input
        //	Parameter	dbo.ip_TaskLogInsert	@Details	Input
        //	Parameter	dbo.ip_TaskLogInsert	@Status	Input

        public override bool Insert(ITaskLogDto dto)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>();
            dataParameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("ApplicationType", dto.ApplicationType, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("TaskType", dto.TaskType, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("ComputerName", dto.ComputerName, ParameterDirection.Input));
            // Start and end times are sent as the DTO holds them; nothing here checks that the end
            // comes after the start.
            dataParameters.Add(new DataParameter("StartDateTime", dto.StartDateTime, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("EndDateTime", dto.EndDateTime, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("Details", dto.Details, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("Status", dto.Status, ParameterDirection.Input));
            // The scalar result becomes dto.Id, so the same DTO can be passed to Update or Delete
            // afterwards.
            dto.Id = ExecuteScalar<int>("ip_TaskLogInsert", dataParameters, CommandType.StoredProcedure);
            // Always true once the call returns; if ExecuteScalar throws, the exception propagates
            // instead of a false result.
            return (true);
        }

        //  Procedure	dbo.ip_TaskLogUpdate	@Id
        //	Parameter	dbo.ip_TaskLogUpdate	@RecordStatus
        //	Parameter	dbo.ip_TaskLogUpdate	@ModifiedUserId
        //	Parameter	dbo.ip_TaskLogUpdate	@ApplicationType	Input
        //	Parameter	dbo.ip_TaskLogUpdate	@TaskType	Input
        //	Parameter	dbo.ip_TaskLogUpdate	@ComputerName	Input
        //	Parameter	dbo.ip_TaskLogUpdate	@StartDateTime	Input
        //	Parameter	dbo.ip_TaskLogUpdate	@EndDateTime	Input
        //	Parameter	dbo.ip_TaskLogUpdate	@Details	Input
        //	Parameter	dbo.ip_TaskLogUpdate	@Status	Input

        public override bool Update(ITaskLogDto dto)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>();
            // Id picks the row; RecordStatus and ModifiedUserId are sent along with every field
            // Insert sends except CreatedUserId.
            dataParameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("ApplicationType", dto.ApplicationType, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("TaskType", dto.TaskType, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("ComputerName", dto.ComputerName, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("StartDateTime", dto.StartDateTime, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("EndDateTime", dto.EndDateTime, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("Details", dto.Details, ParameterDirection.Input));
            dataParameters.Add(new DataParameter("Status", dto.Status, ParameterDirection.Input));
            return ExecuteNonQuery("ip_TaskLogUpdate", dataParameters, CommandType.StoredProcedure);
        }

        //  Procedure	TaskLogDelete	@Id

        public override bool Delete(ITaskLogDto dto)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>();
            // Only dto.Id is read here.
            dataParameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            return ExecuteNonQuery("ip_TaskLogDelete", dataParameters, CommandType.StoredProcedure);
        }
    }
}
