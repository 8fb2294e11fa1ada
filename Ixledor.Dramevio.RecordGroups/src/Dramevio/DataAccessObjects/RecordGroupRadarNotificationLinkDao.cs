using System.Collections.Generic;
using System.Data;

using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;

using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
	/// <summary>Record Group Radar Notification Link Data Access Object</summary>
	public class RecordGroupRadarNotificationLinkDao : BaseDataAccessObject<IRecordGroupRadarNotificationLinkDto, RecordGroupRadarNotificationLinkDto>, IRecordGroupRadarNotificationLinkDao
	{
    /// <summary>
    /// Initializes a new instance of the <see cref="RecordGroupRadarNotificationLinkDao"/> class.
    /// </summary>
    /// <param name="dataProxy">The data proxy.</param>
    public RecordGroupRadarNotificationLinkDao(IDataProxy dataProxy = null)
      : base(dataProxy)
		{
		}

    /// <summary>
    /// Selects the first.
    /// </summary>
    /// <param name="id">The identifier.</param>
    /// <returns></returns>
    public IRecordGroupRadarNotificationLinkSelectDto SelectFirst(int id)
    {
      // Only the id is sent; the select procedure is the same one the filtered Select uses, so it
      // receives no group or user filter here.
      var parameterList = new List<IDataParameter>
      {
        new DataParameter("Id", id, ParameterDirection.Input)
      };

      // ExecuteFirst returns the first row of the result, so the row order of the procedure
      // decides which link comes back.
      return ExecuteFirst<IRecordGroupRadarNotificationLinkSelectDto, RecordGroupRadarNotificationLinkSelectDto>("ip_RecordGroupRadarNotificationLinkSelect", parameterList, CommandType.StoredProcedure);
    }

    /// <summary>
    /// Select radar notification links.
    /// </summary>
    /// <param name="id">The identifier.</param>
    /// <param name="recordGroupId">The record group identifier.</param>
    /// <param name="userId">The user identifier.</param>
    /// <returns></returns>
    public ICollection<IRecordGroupRadarNotificationLinkSelectDto> Select(int? id = null, int? recordGroupId = null, int? userId = null)
    {
      // Every filter is always sent, null included, so the procedure must treat a null parameter
      // as no filter; with all three null the call selects without any filter.
      var parameterList = new List<IDataParameter>
      {
        new DataParameter("Id", id, ParameterDirection.Input),
        new DataParameter("RecordGroupId", recordGroupId, ParameterDirection.Input),
        new DataParameter("UserId", userId, ParameterDirection.Input)
      };

      // Shares its procedure with SelectFirst, so a change to its parameters or columns affects
      // both methods.
      return Execute<IRecordGroupRadarNotificationLinkSelectDto, RecordGroupRadarNotificationLinkSelectDto>("ip_RecordGroupRadarNotificationLinkSelect", parameterList, CommandType.StoredProcedure);
    }

    /// <summary>
    /// Inserts the specified dto.
    /// </summary>
    /// <param name="dto">The dto.</param>
    /// <returns></returns>
    public override bool Insert(IRecordGroupRadarNotificationLinkDto dto)
    {
      // Only creation fields are sent; RecordStatus and ModifiedUserId are left to the procedure's
      // defaults.
      var parameterList = new List<IDataParameter>
      {
        new DataParameter("RecordGroupRadarId", dto.RecordGroupRadarId, ParameterDirection.Input),
        new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
        new DataParameter("UserId", dto.UserId, ParameterDirection.Input),
        new DataParameter("Enabled", dto.Enabled, ParameterDirection.Input)
      };

      // The procedure must return the new id as its first scalar, since that value overwrites
      // dto.Id.
      dto.Id = ExecuteScalar<int>("ip_RecordGroupRadarNotificationLinkInsert", parameterList, CommandType.StoredProcedure);

      // A returned id of zero or below is reported as a failed insert, while dto.Id still holds
      // that value.
      return dto.Id > 0;
    }

    /// <summary>
    /// Updates the specified dto.
    /// </summary>
    /// <param name="dto">The dto.</param>
    /// <returns></returns>
    public override bool Update(IRecordGroupRadarNotificationLinkDto dto)
    {
      // Update sends the audit user and status, so callers must set ModifiedUserId and
      // RecordStatus, not only Enabled.
      var parameterList = new List<IDataParameter>
      {
        new DataParameter("Id", dto.Id, ParameterDirection.Input),
        new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
        new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
        new DataParameter("Enabled", dto.Enabled, ParameterDirection.Input)
      };

      // The result comes from ExecuteNonQuery, so its meaning follows that base method rather than
      // any row check made here.
      return ExecuteNonQuery("ip_RecordGroupRadarNotificationLinkUpdate", parameterList, CommandType.StoredProcedure);
    }

    /// <summary>
    /// Deletes the specified dto.
    /// </summary>
    /// <param name="dto">The dto.</param>
    /// <returns></returns>
    public override bool Delete(IRecordGroupRadarNotificationLinkDto dto)
    {
      // The link is deleted by Id alone; other dto fields are ignored.
      var parameterList = new List<IDataParameter>
      {
        new DataParameter("Id", dto.Id, ParameterDirection.Input)
      };

      return ExecuteNonQuery("ip_RecordGroupRadarNotificationLinkDelete", parameterList, CommandType.StoredProcedure);
    }

  }
}
