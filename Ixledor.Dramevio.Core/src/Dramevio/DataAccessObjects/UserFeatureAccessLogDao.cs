/*
 * Records that a user reached a feature, optionally for a particular record. Insert sends the
 * three identifying values to a stored procedure and writes the returned identifier back onto the
 * same DTO, so the caller's object carries its new key after the call.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Data Access Object class for UserFeatureAccessLog.
    /// </summary>
    public class UserFeatureAccessLogDao : BaseDataAccessObject<IUserFeatureAccessLogDto, UserFeatureAccessLogDto>, IUserFeatureAccessLogDao
    {
        #region Public Methods

        /// <summary>
        /// Logs UserFeatureAccess to DataBase.
        /// </summary>
        /// <param name="dto">IUserFeatureAccessLogDto.</param>
        /// <returns>bool.</returns>
        public override bool Insert(IUserFeatureAccessLogDto dto)
        {
            // Only UserId, FeatureId and RecordId are sent; any other DTO fields are not passed to
            // the procedure.
            var parameters = new List<IDataParameter>
                                 {
                                     new DataParameter("UserId", dto.UserId, ParameterDirection.Input), 
                                     new DataParameter("FeatureId", dto.FeatureId, ParameterDirection.Input), 
                                     new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input)
                                 };
            // The scalar result from the procedure overwrites dto.Id, so the caller's object is
            // changed in place.
            dto.Id = ExecuteScalar<int>("ip_UserFeatureAccessLogInsert", parameters, CommandType.StoredProcedure);
            // Success means a positive identifier came back; a result of zero or below gives
            // false.
            return dto.Id > 0;
        }

        #endregion
    }
}
