/*
 * Reads and writes login-name records, each holding an alias name, a login and a password. It does
 * this by building named input parameters and passing them, with a stored procedure name, to the
 * inherited execute helpers. Select takes no filter and returns the procedure's whole result as a
 * collection. Insert, Update and Delete each call their own procedure, and Insert stores the
 * generated key back into the DTO it receives.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Summary description for LoginNameDao.
    /// </summary>
    public class LoginNameDao : BaseDataAccessObject<ILoginNameDto, DataTransferObjects.LoginNameDto>, ILoginNameDao
    {
        #region Constructors and Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="LoginNameDao"/> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        public LoginNameDao(IDataProxy dataProxy = null)
            : base(dataProxy, null)
        {
        }

        #endregion Constructors and Destructor

        #region Public Methods

        /// <summary>
        /// Selects this instance.
        /// </summary>
        /// <returns></returns>
        public ICollection<ILoginNameSelectDto> Select()
        {
            // Null is passed in place of a parameter list, so no filter is sent. Every row the
            // procedure yields comes back as a select DTO.
            return this.Execute<ILoginNameSelectDto, DataTransferObjects.LoginNameSelectDto>
                ("ip_LoginNameSelect", null, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Inserts the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public override bool Insert(ILoginNameDto dto)
        {
            // Five values are sent and no key, because the procedure returns it. Password is sent
            // in whatever form the DTO holds it.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("AliasName", dto.AliasName, ParameterDirection.Input));
            parameters.Add(new DataParameter("Login", dto.Login, ParameterDirection.Input));
            parameters.Add(new DataParameter("Password", dto.Password, ParameterDirection.Input));

            // The returned scalar replaces dto.Id in the caller's object. This is how callers
            // obtain the new key.
            dto.Id = this.ExecuteScalar<int>
                ("ip_LoginNameInsert", parameters, CommandType.StoredProcedure);

            // The result is always true and does not reflect the scalar returned above.
            return true;
        }

        /// <summary>
        /// Updates the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public override bool Update(ILoginNameDto dto)
        {
            // Unlike Insert, this sends the key, the modifying user and a ModifiedDateTime read
            // from the DTO. The modification time therefore comes from the caller's object, not
            // from this method.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedDateTime", dto.ModifiedDateTime, ParameterDirection.Input));
            parameters.Add(new DataParameter("AliasName", dto.AliasName, ParameterDirection.Input));
            parameters.Add(new DataParameter("Login", dto.Login, ParameterDirection.Input));
            parameters.Add(new DataParameter("Password", dto.Password, ParameterDirection.Input));

            // The base helper's boolean is returned unchanged as the result of Update.
            return this.ExecuteNonQuery
                ("ip_LoginNameUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Deletes the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public override bool Delete(ILoginNameDto dto)
        {
            // Only Id is sent, and every other DTO property is ignored.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));

            // The base helper's boolean is returned unchanged as the result of Delete.
            return this.ExecuteNonQuery
                ("ip_LoginNameDelete", parameters, CommandType.StoredProcedure);
        }

        #endregion Public Methods
    }
}
