/*
 * Reads and writes list items through stored procedures. Each method builds named input parameters
 * and leaves execution and mapping to the inherited base helpers. Besides single-row insert and
 * update, it offers a merge of several items into one, a bulk insert from one string of names, and
 * a statistics query whose rows map into the same ListItemSelectDto as the plain selects. Both
 * writes send IsAssignable as true for default items, and Insert stores the returned key on the
 * DTO.
 */
namespace Ixledor.Dramevio.DataAccessObjects
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class ListItemDao : BaseDataAccessObject<IListItemDto, ListItemDto>, IListItemDao
    {
        #region Constructors

        /// <summary>
        /// The data proxy is optional, so the DAO can be built with no argument. In that case a
        /// null proxy is handed to the base constructor unchanged.
        /// </summary>
        public ListItemDao(IDataProxy dataProxy = null) : base(dataProxy, null)
        {
        }

        #endregion

        #region Methods

        public IListItemSelectDto SelectFirst(Int32 id)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", id, ParameterDirection.Input)
            };

            return ExecuteFirst<IListItemSelectDto, ListItemSelectDto>("ip_ListItemSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// With no argument, recordType is null and is still sent as the RecordType parameter. What
        /// a null filter returns is decided by ip_ListItemSelect.
        /// </summary>
        public ICollection<IListItemSelectDto> Select(int? recordType = null)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordType", recordType, ParameterDirection.Input)
            };

            return Execute<IListItemSelectDto, ListItemSelectDto>("ip_ListItemSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// sourceListItemIds is one string passed to ip_ListItemMerge as-is, with no parsing or
        /// checking here. ignoreSystemType is forwarded as a flag alongside the target Id.
        /// </summary>
        public Boolean MergeUpdate(int targetListItemId, string sourceListItemIds, Boolean ignoreSystemType)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("SourceListItemIds", sourceListItemIds, ParameterDirection.Input),
                new DataParameter("TargetListItemId", targetListItemId, ParameterDirection.Input),
                new DataParameter("IgnoreSystemType", ignoreSystemType, ParameterDirection.Input)
            };
            return ExecuteNonQuery("ip_ListItemMerge", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// statusNames is sent under the parameter name StatusNameList, with a single createdUserId
        /// and recordType for the whole string. Only the ExecuteNonQuery outcome comes back, with
        /// no new Ids.
        /// </summary>
        public Boolean BulkInsert(int createdUserId, string statusNames, int recordType)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("CreatedUserId", createdUserId, ParameterDirection.Input),
                new DataParameter("StatusNameList", statusNames, ParameterDirection.Input),
                new DataParameter("RecordType", recordType, ParameterDirection.Input)
            };
            return ExecuteNonQuery("ip_ListItemBulkInsert", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// recordIdList is passed through unchanged along with tableId. Result rows are mapped into
        /// ListItemSelectDto, the same type the plain selects use.
        /// </summary>
        public ICollection<IListItemSelectDto> GetBulkAssignmentStatistics(string recordIdList, int tableId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("RecordIdList", recordIdList, ParameterDirection.Input),
                new DataParameter("TableId", tableId, ParameterDirection.Input),
            };
            return Execute<IListItemSelectDto, ListItemSelectDto>("ip_BulkAssignStatusStatisticsSelect", parameters, CommandType.StoredProcedure);
        }

        public override Boolean Insert(IListItemDto dto)
        {
            // IsAssignable is sent as IsDefault OR IsAssignable. IsDefault true with IsAssignable
            // false sends true, and both false sends false. The DTO's own IsAssignable property is
            // left unchanged.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("ParentId", dto.ParentId, ParameterDirection.Input),
                new DataParameter("RecordType", dto.RecordType, ParameterDirection.Input),
                new DataParameter("SystemType", dto.SystemType, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("Colour", dto.Colour, ParameterDirection.Input),
                new DataParameter("IntegerData", dto.IntegerData, ParameterDirection.Input),
                new DataParameter("StringData", dto.StringData, ParameterDirection.Input),
                new DataParameter("DisplayOrder", dto.DisplayOrder, ParameterDirection.Input),
                new DataParameter("Comment", dto.Comment, ParameterDirection.Input),
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("IsDefault", dto.IsDefault, ParameterDirection.Input),
                new DataParameter("IsAssignable", dto.IsDefault || dto.IsAssignable, ParameterDirection.Input)
            };
            // The returned scalar becomes the DTO's Id, and Insert reports success only when it is
            // positive.
            dto.Id = ExecuteScalar<int>("ip_ListItemInsert", parameters, CommandType.StoredProcedure);
            return dto.Id > 0;
        }

        public override Boolean Update(IListItemDto dto)
        {
            // Applies the same IsDefault OR IsAssignable rule as Insert. RecordType is not among
            // these parameters, so this method never sends a change of record type. ModifiedUserId
            // is sent here in place of CreatedUserId.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("ParentId", dto.ParentId, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("Colour", dto.Colour, ParameterDirection.Input),
                new DataParameter("IntegerData", dto.IntegerData, ParameterDirection.Input),
                new DataParameter("StringData", dto.StringData, ParameterDirection.Input),
                new DataParameter("DisplayOrder", dto.DisplayOrder, ParameterDirection.Input),
                new DataParameter("Comment", dto.Comment, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("SystemType", dto.SystemType, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("IsDefault", dto.IsDefault, ParameterDirection.Input),
                new DataParameter("IsAssignable", dto.IsDefault || dto.IsAssignable, ParameterDirection.Input)
            };
            return ExecuteNonQuery("ip_ListItemUpdate", parameters, CommandType.StoredProcedure);
        }

        #endregion
    }
}
