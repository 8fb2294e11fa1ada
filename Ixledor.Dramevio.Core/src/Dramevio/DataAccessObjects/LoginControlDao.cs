/*
 * Maps login-control records to stored procedures through the generic base data-access class. Each
 * public method builds a list of named input parameters from its arguments or from the DTO's
 * properties. It passes that list, with a procedure name, to one of the inherited execute helpers.
 * The two read methods share one select procedure and differ only in which key they send and
 * whether one row or a collection comes back. Insert writes the generated key back into the DTO it
 * was given, so callers read the new id from that object after the call.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Summary description for LoginControlDao.
    /// </summary>
    public class LoginControlDao : BaseDataAccessObject<ILoginControlDto, DataTransferObjects.LoginControlDto>, ILoginControlDao
    {
        #region Constructors and Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="LoginControlDao"/> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        public LoginControlDao(IDataProxy dataProxy = null)
            : base(dataProxy, null)
        {
        }

        #endregion Constructors and Destructor

        #region Public Methods

        /// <summary>
        /// Selects the first.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public ILoginControlSelectDto SelectFirst(int id)
        {
            // Only the record key is sent, under the name Id. Select(int) calls the same
            // procedure, so the parameter name is what tells the two lookups apart.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", id, ParameterDirection.Input));

            // The row is mapped into a LoginControlSelectDto and returned as
            // ILoginControlSelectDto. This read-side shape differs from the ILoginControlDto that
            // this class writes.
            return this.ExecuteFirst<ILoginControlSelectDto, DataTransferObjects.LoginControlSelectDto>
                ("ip_LoginControlSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the specified user id.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <returns></returns>
        public ICollection<ILoginControlSelectDto> Select(int userId)
        {
            // This filters by the owning user rather than by the record key. The same procedure
            // receives UserId here instead of Id, and the result is a collection rather than a
            // single row.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("UserId", userId, ParameterDirection.Input));

            // The first type argument is the interface exposed to callers. The second is the
            // concrete class created for each returned row.
            return this.Execute<ILoginControlSelectDto, DataTransferObjects.LoginControlSelectDto>
                ("ip_LoginControlSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Inserts the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public override bool Insert(ILoginControlDto dto)
        {
            // Twenty values are copied straight from the DTO without checks. Whatever the caller
            // left in a property, default or null, reaches the procedure as is.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            // Only the creating user is sent here. No Id is sent, because the procedure returns
            // the key. Update sends ModifiedUserId instead of this value.
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("UserId", dto.UserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("LoginAction", dto.LoginAction, ParameterDirection.Input));
            parameters.Add(new DataParameter("LoginOption", dto.LoginOption, ParameterDirection.Input));
            // Each weekday from Monday to Sunday is sent as its own parameter. Update sends the
            // same seven values in the same order.
            parameters.Add(new DataParameter("LoginMonday", dto.LoginMonday, ParameterDirection.Input));
            parameters.Add(new DataParameter("LoginTuesday", dto.LoginTuesday, ParameterDirection.Input));
            parameters.Add(new DataParameter("LoginWednesday", dto.LoginWednesday, ParameterDirection.Input));
            parameters.Add(new DataParameter("LoginThursday", dto.LoginThursday, ParameterDirection.Input));
            parameters.Add(new DataParameter("LoginFriday", dto.LoginFriday, ParameterDirection.Input));
            parameters.Add(new DataParameter("LoginSaturday", dto.LoginSaturday, ParameterDirection.Input));
            parameters.Add(new DataParameter("LoginSunday", dto.LoginSunday, ParameterDirection.Input));
            parameters.Add(new DataParameter("IsAllday", dto.IsAllday, ParameterDirection.Input));
            parameters.Add(new DataParameter("StartTime", dto.StartTime, ParameterDirection.Input));
            parameters.Add(new DataParameter("EndTime", dto.EndTime, ParameterDirection.Input));
            parameters.Add(new DataParameter("TimeOption", dto.TimeOption, ParameterDirection.Input));
            parameters.Add(new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input));
            parameters.Add(new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input));
            parameters.Add(new DataParameter("IpAddress", dto.IpAddress, ParameterDirection.Input));
            parameters.Add(new DataParameter("MachineName", dto.MachineName, ParameterDirection.Input));

            // The scalar from the procedure overwrites any Id the caller's DTO held. For example,
            // a returned 57 leaves dto.Id equal to 57 for the caller to use afterwards.
            dto.Id = this.ExecuteScalar<int>
                ("ip_LoginControlInsert", parameters, CommandType.StoredProcedure);

            // The boolean result does not depend on the scalar returned above. The Id now held in
            // the DTO is the only outcome of the insert that this method exposes.
            return true;
        }

        /// <summary>
        /// Updates the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public override bool Update(ILoginControlDto dto)
        {
            // Update sends the same field set as Insert with two changes. The key Id comes first
            // to identify the row, and ModifiedUserId takes the place of CreatedUserId, giving
            // twenty-one values.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            // A DTO that was never inserted or loaded still carries whatever Id it was given, and
            // that value is sent unchanged.
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("UserId", dto.UserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("LoginAction", dto.LoginAction, ParameterDirection.Input));
            parameters.Add(new DataParameter("LoginOption", dto.LoginOption, ParameterDirection.Input));
            parameters.Add(new DataParameter("LoginMonday", dto.LoginMonday, ParameterDirection.Input));
            parameters.Add(new DataParameter("LoginTuesday", dto.LoginTuesday, ParameterDirection.Input));
            parameters.Add(new DataParameter("LoginWednesday", dto.LoginWednesday, ParameterDirection.Input));
            parameters.Add(new DataParameter("LoginThursday", dto.LoginThursday, ParameterDirection.Input));
            parameters.Add(new DataParameter("LoginFriday", dto.LoginFriday, ParameterDirection.Input));
            parameters.Add(new DataParameter("LoginSaturday", dto.LoginSaturday, ParameterDirection.Input));
            parameters.Add(new DataParameter("LoginSunday", dto.LoginSunday, ParameterDirection.Input));
            parameters.Add(new DataParameter("IsAllday", dto.IsAllday, ParameterDirection.Input));
            parameters.Add(new DataParameter("StartTime", dto.StartTime, ParameterDirection.Input));
            parameters.Add(new DataParameter("EndTime", dto.EndTime, ParameterDirection.Input));
            parameters.Add(new DataParameter("TimeOption", dto.TimeOption, ParameterDirection.Input));
            parameters.Add(new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input));
            parameters.Add(new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input));
            parameters.Add(new DataParameter("IpAddress", dto.IpAddress, ParameterDirection.Input));
            parameters.Add(new DataParameter("MachineName", dto.MachineName, ParameterDirection.Input));

            // The base helper's boolean is returned unchanged as the result of Update.
            return this.ExecuteNonQuery
                ("ip_LoginControlUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Deletes the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public override bool Delete(ILoginControlDto dto)
        {
            // Only the key is read from the DTO. A DTO holding just a valid Id is therefore enough
            // to delete its row.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));

            // The base helper's boolean is passed through unchanged as the result of Delete.
            return this.ExecuteNonQuery
                ("ip_LoginControlDelete", parameters, CommandType.StoredProcedure);
        }

        #endregion Public Methods
    }
}
