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
    /// for EmailServerCredentialDto.
    /// </summary>
    public class EmailServerCredentialDao : BaseDataAccessObject<IEmailServerCredentialDto, EmailServerCredentialDto>, IEmailServerCredentialDao {
        /// <summary>
        /// Instantiates a new in instance of EmailServerCredentialDao
        /// </summary>
        /// <param name="dataProxy"></param>
        public EmailServerCredentialDao(IDataProxy dataProxy = null)
            : base(dataProxy, null) { }

        /// <summary>
        /// This method will execute the 'EmailServerCredentialSelect' stored procedure with input parameters consisting only of I'd---
        /// the primary key--- and populate a new data transfer object.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IEmailServerCredentialSelectDto SelectFirst(int id) {
            // The key travels as the single input "Id". Only the first row returned becomes the
            // credential object.
            IList<IDataParameter> dataParameterList = new List<IDataParameter>();
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Id", id, ParameterDirection.Input));

            // The returned select object carries the stored credential fields, including Password,
            // exactly as the procedure supplies them.
            return ExecuteFirst<IEmailServerCredentialSelectDto, EmailServerCredentialSelectDto>("ip_EmailServerCredentialSelect", dataParameterList, CommandType.StoredProcedure, null, null);
        }

        /// <summary>
        /// This method will execute the 'EmailServerCredentialSelect' stored procedure with no input parameters, rendering an entire
        /// result set and returning a collection of populated data transfer objects.
        /// </summary>
        /// <returns></returns>
        public ICollection<IEmailServerCredentialSelectDto> Select() {
            // A null parameter list runs the same procedure as SelectFirst with no "Id" and maps
            // every row it returns.
            return Execute<IEmailServerCredentialSelectDto, EmailServerCredentialSelectDto>("ip_EmailServerCredentialSelect", null, CommandType.StoredProcedure, null, null);
        }

        /// <summary>
        /// This method will execute the 'EmailServerCredentialInsert' stored procedure with input parameters for all of the insertable fields.
        /// This method can potentially be optimized by getting an out value of the primary key. Currently this behavior is disabled for the purpose of views.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Insert(IEmailServerCredentialDto dto) {
            // The parameters are sent by name, so their order here does not need to match the
            // procedure. Each name must match a procedure parameter, though.
            IList<IDataParameter> dataParameterList = new List<IDataParameter>();
            dataParameterList.Add(new IxledorDataProxies.DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("EmailServerId", dto.EmailServerId, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("UserId", dto.UserId, ParameterDirection.Input));
            // IsDefault is passed as given. Any rule about one default credential per user or
            // server is not enforced here.
            dataParameterList.Add(new IxledorDataProxies.DataParameter("IsDefault", dto.IsDefault, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("DisplayName", dto.DisplayName, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("EmailAddress", dto.EmailAddress, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("UserName", dto.UserName, ParameterDirection.Input));
            // Password is passed to the procedure as the object holds it. This class does no
            // transformation of it.
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Password", dto.Password, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Domain", dto.Domain, ParameterDirection.Input));

            // The scalar from the procedure becomes the new key on the passed object.
            dto.Id = ExecuteScalar<int>("ip_EmailServerCredentialInsert", dataParameterList, CommandType.StoredProcedure);

            // The result does not depend on the key returned, so callers should read dto.Id to
            // confirm what was stored.
            return true;
        }

        /// <summary>
        /// This method will execute the 'EmailServerCredentialUpdate' stored procedure with input parameters for all of the updateable fields.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Update(IEmailServerCredentialDto dto) {
            // Update sends every insertable field plus Id, RecordStatus and the modification
            // fields. Leaving a property unset on the object sends its current value, not "keep
            // what is stored".
            IList<IDataParameter> dataParameterList = new List<IDataParameter>();
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Id", dto.Id, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            // ModifiedDateTime is taken from the object here, unlike the other update methods in
            // this layer, so the caller is responsible for setting it.
            dataParameterList.Add(new IxledorDataProxies.DataParameter("ModifiedDateTime", dto.ModifiedDateTime, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("EmailServerId", dto.EmailServerId, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("UserId", dto.UserId, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("IsDefault", dto.IsDefault, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("DisplayName", dto.DisplayName, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("EmailAddress", dto.EmailAddress, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("UserName", dto.UserName, ParameterDirection.Input));
            // The password is resent on every update, so an object loaded without it would
            // overwrite the stored value.
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Password", dto.Password, ParameterDirection.Input));
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Domain", dto.Domain, ParameterDirection.Input));

            // The result is whatever ExecuteNonQuery reports for the update procedure.
            return ExecuteNonQuery("ip_EmailServerCredentialUpdate", dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// This method will execute the 'EmailServerCredentialDelete' stored procedure with input parameters for being able to delete based on the
        /// primary key.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Delete(IEmailServerCredentialDto dto) {
            // Only Id is read from the object. Credentials are removed by key alone.
            IList<IDataParameter> dataParameterList = new List<IDataParameter>();
            dataParameterList.Add(new IxledorDataProxies.DataParameter("Id", dto.Id, ParameterDirection.Input));

            return ExecuteNonQuery("ip_EmailServerCredentialDelete", dataParameterList, CommandType.StoredProcedure);
        }
    }
}
