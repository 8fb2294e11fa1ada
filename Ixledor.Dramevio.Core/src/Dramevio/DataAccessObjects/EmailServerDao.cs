using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.EmailServer.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.EmailServer.DataTransferObjects;
using IxledorDataProxies = Ixledor.Common.DataProxies;

namespace Ixledor.Dramevio.DataAccessObjects {
    /// <summary>
    /// This class is a consumer of the common library data proxies and provides a generalized access to the persistance store
    /// for EmailServerDto.
    /// </summary>
    public class EmailServerDao : BaseDataAccessObject<IEmailServerDto, EmailServerDto>, IEmailServerDao {
        /// <summary>
        /// Instantiates a new in instance of EmailServerDao
        /// </summary>
        /// <param name="dataProxy"></param>
        public EmailServerDao(IDataProxy dataProxy = null)
            : base(dataProxy, null) { }

        /// <summary>
        /// This method will execute the 'EmailServerSelect' stored procedure with input parameters consisting only of I'd---
        /// the primary key--- and populate a new data transfer object.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IEmailServerSelectDto SelectFirst(int id) {
            // The key travels as the single input "Id". Only the first row returned becomes the
            // server object.
            IList<IDataParameter> dataParameterList = new List<IDataParameter>();
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Id", id, ParameterDirection.Input));

            // ExecuteFirst maps the first row only. The trailing nulls match the other select
            // calls.
            return ExecuteFirst<IEmailServerSelectDto, EmailServerSelectDto>("ip_EmailServerSelect", dataParameterList, CommandType.StoredProcedure, null, null);
        }

        /// <summary>
        /// This method will execute the 'EmailServerSelect' stored procedure with no input parameters, rendering an entire
        /// result set and returning a collection of populated data transfer objects.
        /// </summary>
        /// <returns></returns>
        public ICollection<IEmailServerSelectDto> Select() {
            // An empty list is passed here where the other classes pass null. Both run the
            // procedure without "Id", so every server row is returned.
            IList<IDataParameter> dataParameterList = new List<IDataParameter>();

            return Execute<IEmailServerSelectDto, EmailServerSelectDto>("ip_EmailServerSelect", dataParameterList, CommandType.StoredProcedure, null, null);
        }

        /// <summary>
        /// This method will execute the 'EmailServerInsert' stored procedure with input parameters for all of the insertable fields.
        /// This method can potentially be optimized by getting an out value of the primary key. Currently this behavior is disabled for the purpose of views.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Insert(IEmailServerDto dto) {
            // Parameters are matched by name. Adding a server field means adding it to both this
            // list and the one in Update.
            IList<IDataParameter> dataParameterList = new List<IDataParameter>();
            dataParameterList.Add(new IxledorDataProxies.DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Name", dto.Name, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("RecordType", dto.RecordType, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("UserGroupId", dto.UserGroupId, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Host", dto.Host, ParameterDirection.Input));
            // Port, Timeout, MaxSentTry and DelayMinutesToRetry are stored as given. No range
            // checks are made in this class, so zero or negative values reach the procedure
            // unchanged.
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Port", dto.Port, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("EnableSsl", dto.EnableSsl, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Timeout", dto.Timeout, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("MaxSentTry", dto.MaxSentTry, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("DelayMinutesToRetry", dto.DelayMinutesToRetry, ParameterDirection.Input));
            // IsDefault and IsRelayEnabled are passed through as given. Nothing here limits how
            // many servers are marked default.
            dataParameterList.Add(new IxledorDataProxies.DataParameter("IsDefault", dto.IsDefault, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("IsRelayEnabled", dto.IsRelayEnabled, ParameterDirection.Input));

            // The scalar from the procedure becomes the new key on the passed object.
            dto.Id = ExecuteScalar<int>("ip_EmailServerInsert", dataParameterList, CommandType.StoredProcedure);

            // The result does not depend on the key returned, so callers should check dto.Id after
            // the call.
            return true;
        }

        /// <summary>
        /// This method will execute the 'EmailServerUpdate' stored procedure with input parameters for all of the updateable fields.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Update(IEmailServerDto dto) {
            // Every insertable field is resent along with Id, so the object must be fully
            // populated before the update, or blank values will be stored.
            IList<IDataParameter> dataParameterList = new List<IDataParameter>();
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Id", dto.Id, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Name", dto.Name, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("RecordType", dto.RecordType, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("UserGroupId", dto.UserGroupId, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Host", dto.Host, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Port", dto.Port, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("EnableSsl", dto.EnableSsl, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Timeout", dto.Timeout, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("MaxSentTry", dto.MaxSentTry, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("DelayMinutesToRetry", dto.DelayMinutesToRetry, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("IsDefault", dto.IsDefault, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("IsRelayEnabled", dto.IsRelayEnabled, ParameterDirection.Input));

            // The result is whatever ExecuteNonQuery reports for the update procedure.
            return ExecuteNonQuery("ip_EmailServerUpdate", dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// This method will execute the 'EmailServerDelete' stored procedure with input parameters for being able to delete based on the
        /// primary key.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Delete(IEmailServerDto dto) {
            // Only Id is read from the object. Any credentials that refer to this server through
            // EmailServerId are not touched by this method.
            IList<IDataParameter> dataParameterList = new List<IDataParameter>();
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Id", dto.Id, ParameterDirection.Input));

            return ExecuteNonQuery("ip_EmailServerDelete", dataParameterList, CommandType.StoredProcedure);
        }
    }
}
