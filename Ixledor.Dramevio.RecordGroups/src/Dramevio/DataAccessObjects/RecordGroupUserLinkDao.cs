/*
 * Maps record group user link operations onto stored procedures. Each method builds a list of
 * named input parameters from its arguments or a DTO. It hands that list to the base data access
 * object, which runs it with the data proxy given at construction. Select returns rows as select
 * DTOs, and Insert writes the returned scalar back as the DTO's id. Update, Delete and the
 * hidden-state update return the base class's non-query result.
 */
using System.Collections.Generic;
using System.Data;

using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;

using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
	/// <summary>Record Group User Link Data Access Object</summary>
	public class RecordGroupUserLinkDao : BaseDataAccessObject<IRecordGroupUserLinkDto, RecordGroupUserLinkDto>, IRecordGroupUserLinkDao
	{
    /// <summary>
    /// Initializes a new instance of the <see cref="RecordGroupUserLinkDao"/> class.
    /// </summary>
    /// <param name="dataProxy">The data proxy.</param>
    public RecordGroupUserLinkDao(IDataProxy dataProxy)
      : base(dataProxy)
    {
    }

    /// <summary>
    /// Select record group user links.
    /// </summary>
    /// <param name="id">The identifier.</param>
    /// <param name="recordGroupId">The record group identifier.</param>
    /// <returns></returns>
    public ICollection<IRecordGroupUserLinkSelectDto> Select(int? id = null, int? recordGroupId = null)
    {
      // Both filters are sent even when null, and nothing here checks that either one is set, so
      // the procedure decides what a null filter means.
      var parameterList = new List<IDataParameter>
      {
        new DataParameter("Id", id, ParameterDirection.Input),
        new DataParameter("RecordGroupId", recordGroupId, ParameterDirection.Input)
      };

      // Each row comes back typed as the select DTO interface, backed by the concrete select DTO
      // class.
      return Execute<IRecordGroupUserLinkSelectDto, RecordGroupUserLinkSelectDto>("ip_RecordGroupUserLinkSelect", parameterList, CommandType.StoredProcedure);
    }

    /// <summary>
    /// Inserts the specified dto.
    /// </summary>
    /// <param name="dto">The dto.</param>
    /// <returns></returns>
    public override bool Insert(IRecordGroupUserLinkDto dto)
    {
      // The user ids travel together as one list parameter, while ReplaceAll and the notification
      // fields pass straight through from the DTO.
      var parameterList = new List<IDataParameter>
      {
        new DataParameter("RecordGroupId", dto.RecordGroupId, ParameterDirection.Input),
        new DataParameter("UserIdList", dto.UserIdList, ParameterDirection.Input),
        new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
        new DataParameter("CanAssign", dto.CanAssign, ParameterDirection.Input),
        new DataParameter("CanRemove", dto.CanRemove, ParameterDirection.Input),
        new DataParameter("CanFlag", dto.CanFlag, ParameterDirection.Input),
        new DataParameter("IsHidden", dto.IsHidden, ParameterDirection.Input),
        new DataParameter("ReplaceAll", dto.ReplaceAll, ParameterDirection.Input),
        new DataParameter("NotificationType", dto.NotificationType, ParameterDirection.Input),
        new DataParameter("NotificationDetails", dto.NotificationDetails, ParameterDirection.Input)
      };

      // The scalar the procedure returns is stored as the DTO's id, so callers read the new id
      // from the same DTO they passed in.
      dto.Id = ExecuteScalar<int>("ip_RecordGroupUserLinkInsert", parameterList, CommandType.StoredProcedure);

      return true;
    }

    /// <summary>
    /// Updates the specified dto.
    /// </summary>
    /// <param name="dto">The dto.</param>
    /// <returns></returns>
    public override bool Update(IRecordGroupUserLinkDto dto)
    {
      // Unlike Insert, this targets one link by Id and carries a single UserId plus RecordStatus
      // rather than a user list.
      var parameterList = new List<IDataParameter>
      {
        new DataParameter("Id", dto.Id, ParameterDirection.Input),
        new DataParameter("UserId", dto.UserId, ParameterDirection.Input),
        new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
        new DataParameter("CanAssign", dto.CanAssign, ParameterDirection.Input),
        new DataParameter("CanRemove", dto.CanRemove, ParameterDirection.Input),
        new DataParameter("CanFlag", dto.CanFlag, ParameterDirection.Input),
        new DataParameter("IsHidden", dto.IsHidden, ParameterDirection.Input),
        new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input)
      };

      // The base class's non-query result is passed on as this method's return value.
      return ExecuteNonQuery("ip_RecordGroupUserLinkUpdate", parameterList, CommandType.StoredProcedure);
    }

    /// <summary>
    /// Deletes the specified dto.
    /// </summary>
    /// <param name="dto">The dto.</param>
    /// <returns></returns>
    public override bool Delete(IRecordGroupUserLinkDto dto)
    {
      // Sends both the single Id and the IdList from the DTO, and the procedure decides how they
      // are used.
      var parameterList = new List<IDataParameter>
      {
        new DataParameter("Id", dto.Id, ParameterDirection.Input),
        new DataParameter("IdList", dto.IdList, ParameterDirection.Input)
      };

      return ExecuteNonQuery("ip_RecordGroupUserLinkDelete", parameterList, CommandType.StoredProcedure);
    }

    /// <summary>
    /// Updates the hidden state.
    /// </summary>
    /// <param name="recordGroupId">The record group identifier.</param>
    /// <param name="userId">The user identifier.</param>
    /// <param name="isHidden">if set to <c>true</c> [is hidden].</param>
    /// <returns></returns>
    public bool UpdateHiddenState(int recordGroupId, int userId, bool isHidden)
    {
      // Keyed by group and user rather than by link id, so no link id is needed to change the
      // hidden flag for that pair.
      var parameterList = new List<IDataParameter>
      {
        new DataParameter("RecordGroupId", recordGroupId, ParameterDirection.Input),
        new DataParameter("UserId", userId, ParameterDirection.Input),
        new DataParameter("IsHidden", isHidden, ParameterDirection.Input)
      };

      return ExecuteNonQuery("ip_RecordGroupUserLinkHiddenUpdate", parameterList, CommandType.StoredProcedure);
    }
  }
}
