/*
 * Reads and writes record groups through stored procedures, building each call's named input
 * parameters and passing them to the inherited Execute, ExecuteFirst, ExecuteScalar and
 * ExecuteNonQuery helpers. SelectFirst and Select share ip_RecordGroupSelect, while Insert, Update
 * and Delete override the generic base and each use their own procedure. The static UserProxy's
 * current user supplies the owner filter on reads and the deleting user on Delete.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using System.Collections.Generic;
using System.Data;
using static Ixledor.Common.BusinessObjects.StaticUserProxy;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class RecordGroupDao : BaseDataAccessObject<IRecordGroupDto, RecordGroupDto>, IRecordGroupDao
    {
        /// <summary>
        /// The data proxy may be omitted; it and a null second argument go straight to the base
        /// constructor.
        /// </summary>
        public RecordGroupDao(IDataProxy dataProxy = null) : base(dataProxy, null) { }

        /// <summary>
        /// Sends only Id and OwnerUserId to the same procedure Select uses, and returns whatever
        /// ExecuteFirst yields for that call.
        /// </summary>
        public IRecordGroupSelectDto SelectFirst(int id, bool noUserId = false)
        {
            // UserProxy.User is read before noUserId is checked, so a current user must exist even
            // when the owner filter is dropped. With user Id 7, noUserId false sends 7 and
            // noUserId true sends null.
            int? userId = UserProxy.User.Id;
            if (noUserId)
            {
                userId = null;
            }
            IList<IDataParameter> parameterList = new List<IDataParameter>()
            {
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("OwnerUserId", userId, ParameterDirection.Input)
            };
            return ExecuteFirst<IRecordGroupSelectDto, RecordGroupSelectDto>("ip_RecordGroupSelect", parameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Nulls pass through as given and the three include flags default to true, so a call with
        /// no arguments asks for all three group kinds for the current user, with no table, record
        /// or type filter.
        /// </summary>
        public ICollection<IRecordGroupSelectDto> Select(int? tableId = null, int? recordId = null, byte? recordType = null, bool includeMyGroups = true, bool includeGlobalGroups = true, bool includeSharedGroups = true, bool noUserId = false)
        {
            int? userId = UserProxy.User.Id;
            if (noUserId)
            {
                userId = null;
            }
            IList<IDataParameter> parameterList = new List<IDataParameter>()
            {
                new DataParameter("OwnerUserId", userId, ParameterDirection.Input),
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("RecordId", recordId, ParameterDirection.Input),
                new DataParameter("RecordType", recordType, ParameterDirection.Input),
                new DataParameter("IncludeMyGroups", includeMyGroups, ParameterDirection.Input),
                new DataParameter("IncludeGlobalGroups", includeGlobalGroups, ParameterDirection.Input),
                new DataParameter("IncludeSharedGroups", includeSharedGroups, ParameterDirection.Input)
            };
            return Execute<IRecordGroupSelectDto, RecordGroupSelectDto>("ip_RecordGroupSelect", parameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Overwrites dto.Id with the returned scalar before testing it: a result of 42 sets Id to
        /// 42 and returns true, while 0 sets Id to 0 and returns false.
        /// </summary>
        public override bool Insert(IRecordGroupDto dto)
        {
            IList<IDataParameter> parameterList = new List<IDataParameter>()
            {
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("RecordType", dto.RecordType, ParameterDirection.Input),
                new DataParameter("TableId", dto.TableId, ParameterDirection.Input),
                new DataParameter("OwnerUserId", dto.OwnerUserId, ParameterDirection.Input),
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
            };
            dto.Id = ExecuteScalar<int>("ip_RecordGroupInsert", parameterList, CommandType.StoredProcedure);
            return dto.Id > 0;
        }

        /// <summary>
        /// RecordType, TableId and CreatedUserId are not sent, so this call does not write changes
        /// to them.
        /// </summary>
        public override bool Update(IRecordGroupDto dto)
        {
            IList<IDataParameter> parameterList = new List<IDataParameter>()
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("OwnerUserId", dto.OwnerUserId, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input)
            };
            return ExecuteNonQuery("ip_RecordGroupUpdate", parameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Only dto.Id is read from the dto; the deleting user always comes from UserProxy, never
        /// from the dto.
        /// </summary>
        public override bool Delete(IRecordGroupDto dto)
        {
            IList<IDataParameter> parameterList = new List<IDataParameter>()
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("DeleteUserId", UserProxy.User.Id, ParameterDirection.Input)
            };
            return ExecuteNonQuery("ip_RecordGroupDelete", parameterList, CommandType.StoredProcedure);
        }
    }
}
