/*
 * Maps list value records for a user field onto stored procedures. Each method builds a list of
 * named input DataParameter values and passes it to an execute helper inherited from
 * BaseDataAccessObject. Select reads rows through Execute as IUserFieldListValueSelectDto, and
 * Insert stores the scalar its procedure returns into dto.Id. Update and Delete return the bool
 * from ExecuteNonQuery. Each value kind (date-time, date, decimal, integer, text and string) has
 * its own parameter, and Insert and Update send all of them from the DTO on every call. The class
 * has no fields of its own, so its methods can be called in any order.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Class UserFieldListValueDao.
    /// Implements the <see cref="Ixledor.Common.DataProxies.BaseDataAccessObject{Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects.IUserFieldListValueDto, Ixledor.Dramevio.DataTransferObjects.UserFieldListValueDto}" />
    /// Implements the <see cref="Ixledor.Dramevio.Interfaces.UserFields.DataAccessObjects.IUserFieldListValueDao" />
    /// </summary>
    /// <seealso cref="Ixledor.Common.DataProxies.BaseDataAccessObject{Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects.IUserFieldListValueDto, Ixledor.Dramevio.DataTransferObjects.UserFieldListValueDto}" />
    /// <seealso cref="Ixledor.Dramevio.Interfaces.UserFields.DataAccessObjects.IUserFieldListValueDao" />
    public class UserFieldListValueDao
        : BaseDataAccessObject<IUserFieldListValueDto, UserFieldListValueDto>
        , IUserFieldListValueDao
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserFieldListValueDao" /> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        public UserFieldListValueDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        { }

        /// <summary>
        /// Selects the specified user field identifier.
        /// </summary>
        /// <param name="userFieldId">The user field identifier.</param>
        /// <returns>ICollection&lt;Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects.IUserFieldListValueSelectDto&gt;.</returns>
        public ICollection<IUserFieldListValueSelectDto> Select(
            int? userFieldId = null)
        {
            // userFieldId is forwarded as given, null included. There is no zero-to-null mapping
            // like the one in UserFieldDao.Select, so a 0 is sent as 0.
            var databaseParameters = new List<IDataParameter>
            {
                new DataParameter("UserFieldId", userFieldId, ParameterDirection.Input)
            };

            // Rows are built as UserFieldListValueSelectDto and returned through the interface
            // type.
            return Execute<IUserFieldListValueSelectDto, UserFieldListValueSelectDto>("ip_UserFieldListValueSelect", databaseParameters, CommandType.StoredProcedure);
        }

        #region IBaseDataAccessObject<IUserFieldListValueDto> Members

        /// <summary>
        /// Inserts the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns><c>true</c> if a record was inserted, <c>false</c> otherwise.</returns>
        public override bool Insert(IUserFieldListValueDto dto)
        {
            // BoolValue is sent as the constant false on every insert instead of being read from
            // the dto, while every other value column comes from the matching dto property. No Id
            // is sent, and CreatedUserId identifies the creating user.
            var databaseParameters = new List<IDataParameter>
            {
                new DataParameter("UserFieldId", dto.UserFieldId, ParameterDirection.Input),
                new DataParameter("DateTimeValue", dto.DateTimeValue, ParameterDirection.Input),
                new DataParameter("DateValue", dto.DateValue, ParameterDirection.Input),
                new DataParameter("DecimalValue", dto.DecimalValue, ParameterDirection.Input),
                new DataParameter("IntegerValue", dto.IntegerValue, ParameterDirection.Input),
                new DataParameter("TextValue", dto.TextValue, ParameterDirection.Input),
                new DataParameter("StringValue", dto.StringValue, ParameterDirection.Input),
                new DataParameter("BoolValue", false, ParameterDirection.Input),
                new DataParameter("IsDefault", dto.IsDefault, ParameterDirection.Input),
                new DataParameter("IsCompliant", dto.IsCompliant, ParameterDirection.Input),
                new DataParameter("DisplayOrder", dto.DisplayOrder, ParameterDirection.Input),
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input)
            };

            // The id returned by the procedure is written into dto.Id before the result is judged,
            // so the caller's DTO holds that id whatever its value.
            dto.Id = ExecuteScalar<int>("ip_UserFieldListValueInsert", databaseParameters, CommandType.StoredProcedure);
            // As with user fields, only a positive id counts as success: 15 gives true, while 0
            // gives false.
            return dto.Id > 0 ? true : false;
        }

        /// <summary>
        /// Updates the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns><c>true</c> if the update succeeded, <c>false</c> otherwise.</returns>
        public override bool Update(IUserFieldListValueDto dto)
        {
            // Update sends Id, RecordStatus and UserFieldId along with the values, and
            // ModifiedUserId in place of CreatedUserId. BoolValue is again the constant false.
            var databaseParameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("UserFieldId", dto.UserFieldId, ParameterDirection.Input),
                new DataParameter("DateTimeValue", dto.DateTimeValue, ParameterDirection.Input),
                new DataParameter("DateValue", dto.DateValue, ParameterDirection.Input),
                new DataParameter("DecimalValue", dto.DecimalValue, ParameterDirection.Input),
                new DataParameter("IntegerValue", dto.IntegerValue, ParameterDirection.Input),
                new DataParameter("TextValue", dto.TextValue, ParameterDirection.Input),
                new DataParameter("StringValue", dto.StringValue, ParameterDirection.Input),
                new DataParameter("BoolValue", false, ParameterDirection.Input),
                new DataParameter("IsDefault", dto.IsDefault, ParameterDirection.Input),
                new DataParameter("IsCompliant", dto.IsCompliant, ParameterDirection.Input),
                new DataParameter("DisplayOrder", dto.DisplayOrder, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input)
            };

            // The ExecuteNonQuery result is returned as the method's bool, and dto is left
            // unchanged.
            return ExecuteNonQuery("ip_UserFieldListValueUpdate", databaseParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Deletes the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns><c>true</c> if the delete succeeded, <c>false</c> otherwise.</returns>
        public override bool Delete(IUserFieldListValueDto dto)
        {
            // UserFieldId is passed explicitly as null instead of being taken from
            // dto.UserFieldId, so the only value this method reads from the DTO is its Id.
            var databaseParameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("UserFieldId", null, ParameterDirection.Input),
            };

            // Same ExecuteNonQuery pattern as Update, with the returned bool passed back directly.
            return ExecuteNonQuery("ip_UserFieldListValueDelete", databaseParameters, CommandType.StoredProcedure);
        }

        #endregion
    }
}
