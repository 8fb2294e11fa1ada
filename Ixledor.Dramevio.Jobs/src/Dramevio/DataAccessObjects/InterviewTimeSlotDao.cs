/*
 * Reads and writes interview time slot records through stored procedures. Each method packs its
 * arguments, or the DTO's fields, into a new list of input parameters. It hands that list to an
 * execute helper of the base class, which was built with the data proxy given to the constructor.
 * The two read methods call the same select procedure, one keyed by Id and one by a JobId and
 * FromDateTime pair, and both map to a select DTO type rather than the writable DTO. Insert writes
 * the returned key back into the DTO, so the same object can later be passed to Update or Delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class InterviewTimeSlotDao : BaseDataAccessObject<IInterviewTimeSlotDto, InterviewTimeSlotDto>, IInterviewTimeSlotDao
    {
        //constructors
        public InterviewTimeSlotDao(IDataProxy dataProxy)
            : base(dataProxy, null)
        { }

        /// <summary>
        /// Looks up one slot by its key: only Id is sent to the select procedure that Select also
        /// calls, and the method returns what ExecuteFirst yields for that call.
        /// </summary>
        public IInterviewTimeSlotSelectDto SelectFirst(int id)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", id, ParameterDirection.Input));

            return ExecuteFirst<IInterviewTimeSlotSelectDto, InterviewTimeSlotSelectDto>("ip_InterviewTimeSlotSelect", parameters, CommandType.StoredProcedure, null, null);
        }

        /// <summary>
        /// Lists the slots for one job by sending JobId and FromDateTime to the shared select procedure.
        /// </summary>
        public ICollection<IInterviewTimeSlotSelectDto> Select(int jobId, DateTime? fromDateTime)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("JobId", jobId, ParameterDirection.Input));
            // fromDateTime is nullable and is passed on unchanged, so a null reaches the procedure
            // as the FromDateTime value instead of being replaced here.
            parameters.Add(new DataParameter("FromDateTime", fromDateTime, ParameterDirection.Input));
            
            return Execute<IInterviewTimeSlotSelectDto, InterviewTimeSlotSelectDto>("ip_InterviewTimeSlotSelect", parameters, CommandType.StoredProcedure, null, null);
        }

        /// <summary>
        /// Sends the creator and the slot details but no Id or RecordStatus, since the key comes
        /// back as the insert procedure's scalar result.
        /// </summary>
        public override bool Insert(IInterviewTimeSlotDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("JobId", dto.JobId, ParameterDirection.Input));
            parameters.Add(new DataParameter("LocationName", dto.LocationName, ParameterDirection.Input));
            parameters.Add(new DataParameter("LocationAddressId", dto.LocationAddressId, ParameterDirection.Input));
            parameters.Add(new DataParameter("InterviewCompanyContactId", dto.InterviewCompanyContactId, ParameterDirection.Input));
            parameters.Add(new DataParameter("DateTimeFrom", dto.DateTimeFrom, ParameterDirection.Input));
            parameters.Add(new DataParameter("DateTimeTo", dto.DateTimeTo, ParameterDirection.Input));
            parameters.Add(new DataParameter("NumberOfCandidates", dto.NumberOfCandidates, ParameterDirection.Input));

            //execute
            dto.Id = ExecuteScalar<int>("ip_InterviewTimeSlotInsert", parameters, CommandType.StoredProcedure, null);

            // dto.Id was overwritten by the scalar above whatever its value. For example, a
            // returned 42 leaves dto.Id at 42 and gives true, while a returned 0 leaves dto.Id at
            // 0 and gives false.
            return dto.Id > 0;
        }

        /// <summary>
        /// Sends the same slot fields as Insert, plus Id and RecordStatus, and ModifiedUserId in
        /// place of CreatedUserId. dto.Id must already hold the record's key, as Insert sets it,
        /// and the result is whatever ExecuteNonQuery reports.
        /// </summary>
        public override bool Update(IInterviewTimeSlotDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("JobId", dto.JobId, ParameterDirection.Input));
            parameters.Add(new DataParameter("LocationName", dto.LocationName, ParameterDirection.Input));
            parameters.Add(new DataParameter("LocationAddressId", dto.LocationAddressId, ParameterDirection.Input));
            parameters.Add(new DataParameter("InterviewCompanyContactId", dto.InterviewCompanyContactId, ParameterDirection.Input));
            parameters.Add(new DataParameter("DateTimeFrom", dto.DateTimeFrom, ParameterDirection.Input));
            parameters.Add(new DataParameter("DateTimeTo", dto.DateTimeTo, ParameterDirection.Input));
            parameters.Add(new DataParameter("NumberOfCandidates", dto.NumberOfCandidates, ParameterDirection.Input));

            //execute
            return ExecuteNonQuery("ip_InterviewTimeSlotUpdate", parameters, CommandType.StoredProcedure, null);
        }

        /// <summary>
        /// Only dto.Id is read, and every other field of the DTO is ignored.
        /// </summary>
        public override bool Delete(IInterviewTimeSlotDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));

            return ExecuteNonQuery("ip_InterviewTimeSlotDelete", parameters, CommandType.StoredProcedure, null);
        }
    }
}
