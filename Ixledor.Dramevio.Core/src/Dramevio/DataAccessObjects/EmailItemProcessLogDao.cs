using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using IxledorDataProxies = Ixledor.Common.DataProxies;

namespace Ixledor.Dramevio.DataAccessObjects {
    /// <summary>
    /// This class is a consumer of the common library data proxies and provides a generalized access to the persistance store
    /// for EmailItemProcessLogDto.
    /// </summary>
    public class EmailItemProcessLogDao : BaseDataAccessObject<IEmailItemProcessLogDto, EmailItemProcessLogDto>, IEmailItemProcessLogDao {
        /// <summary>
        /// Instantiates a new in instance of EmailItemProcessLogDao
        /// </summary>
        /// <param name="dataProxy"></param>
        public EmailItemProcessLogDao(IDataProxy dataProxy)
            : base(dataProxy, null) { }

        /// <summary>
        /// The whole string is bound to the one "MessageId" parameter with no splitting here. How
        /// several ids in one string are matched is up to the procedure.
        /// </summary>
        public ICollection<IEmailItemProcessLogSelectDto> Select(string messageIds) {
            IList<IDataParameter> dataParameterList = new List<IDataParameter> {
                new IxledorDataProxies.DataParameter("MessageId", messageIds, ParameterDirection.Input)
            };
            return Execute<IEmailItemProcessLogSelectDto, EmailItemProcessLogSelectDto>("ip_EmailItemProcessLogSelect", dataParameterList, CommandType.StoredProcedure, null, null);
        }

        public bool CleanUp() {
            // The cleanup uses the same delete procedure as Delete but sends "CleanUpDays" instead
            // of "Id". The procedure decides which rows go from this day count.
            IList<IDataParameter> dataParameterList = new List<IDataParameter>();
            // The window is fixed at 28 days in code. Changing it needs a rebuild, and the new
            // value applies to every caller.
            dataParameterList.Add(new IxledorDataProxies.DataParameter("CleanUpDays", 28, ParameterDirection.Input));
            return ExecuteNonQuery("ip_EmailItemProcessLogDelete", dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// This method will execute the 'EmailItemProcessLogInsert' stored procedure with input parameters for all of the insertable fields.
        /// This method can potentially be optimized by getting an out value of the primary key. Currently this behavior is disabled for the purpose of views.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Insert(IEmailItemProcessLogDto dto) {

            // EmailItemProcessLogId and InReplyTo are sent here but not in Update, so those two
            // values can only be set when the row is created.
            IList<IDataParameter> dataParameterList = new List<IDataParameter> {
                new IxledorDataProxies.DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new IxledorDataProxies.DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new IxledorDataProxies.DataParameter("EmailItemProcessLogId", dto.EmailItemProcessLogId, ParameterDirection.Input),
                new IxledorDataProxies.DataParameter("Direction", dto.Direction, ParameterDirection.Input),
                new IxledorDataProxies.DataParameter("MachineName", dto.MachineName, ParameterDirection.Input),
                new IxledorDataProxies.DataParameter("MessageId", dto.MessageId, ParameterDirection.Input),
                new IxledorDataProxies.DataParameter("InReplyTo", dto.InReplyTo, ParameterDirection.Input)
            };
            // The scalar returned by the procedure becomes the object's Id.
            dto.Id = ExecuteScalar<int>("ip_EmailItemProcessLogInsert", dataParameterList, CommandType.StoredProcedure);
            // The insert counts as successful only when that Id is positive. A zero or negative
            // scalar returns false, and that value is still left in dto.Id.
            return dto.Id > 0;
        }

        /// <summary>
        /// This method will execute the 'EmailItemProcessLogUpdate' stored procedure with input parameters for all of the updateable fields.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Update(IEmailItemProcessLogDto dto) {

            // InReplyTo and EmailItemProcessLogId are not part of the update, so their stored
            // values stay as they were inserted.
            IList<IDataParameter> dataParameterList = new List<IDataParameter> {
                new IxledorDataProxies.DataParameter("Id", dto.Id, ParameterDirection.Input),
                new IxledorDataProxies.DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new IxledorDataProxies.DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new IxledorDataProxies.DataParameter("Direction", dto.Direction, ParameterDirection.Input),
                new IxledorDataProxies.DataParameter("MachineName", dto.MachineName, ParameterDirection.Input),
                new IxledorDataProxies.DataParameter("MessageId", dto.MessageId, ParameterDirection.Input)
            };
            // The result is whatever ExecuteNonQuery reports for the update procedure.
            return ExecuteNonQuery("ip_EmailItemProcessLogUpdate", dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// This method will execute the 'EmailItemProcessLogDelete' stored procedure with input parameters for being able to delete based on the
        /// primary key.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Delete(IEmailItemProcessLogDto dto) {

            // Only Id is sent, which is what separates this call from CleanUp on the same
            // procedure.
            IList<IDataParameter> dataParameterList = new List<IDataParameter> {
                new IxledorDataProxies.DataParameter("Id", dto.Id, ParameterDirection.Input)
            };
            return ExecuteNonQuery("ip_EmailItemProcessLogDelete", dataParameterList, CommandType.StoredProcedure);
        }
    }
}
