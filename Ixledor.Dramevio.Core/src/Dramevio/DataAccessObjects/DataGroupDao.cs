/*
 * Reads and maintains data group records by running stored procedures through the
 * BaseDataAccessObject helpers, with each method building its own list of input parameters.
 * SelectFirst and Select share ip_DataGroupSelect, filtering by id or by an optional record type.
 * SelectDataForUser calls a separate procedure and returns one per-user result DTO. Insert stores
 * the returned id in the DTO, while Update and Delete key on dto.Id.
 */
namespace Ixledor.Dramevio.DataAccessObjects
{
    using System.Collections.Generic;
    using System.Data;
    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class DataGroupDao : BaseDataAccessObject<IDataGroupDto, DataGroupDto>, IDataGroupDao
    {
        #region Constructors and Destructors

        /// <summary>
        /// The proxy is required here, because this constructor has no default value.
        /// </summary>
        public DataGroupDao(IDataProxy dataProxy) : base(dataProxy)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sends only Id and maps the result to a single DTO with ExecuteFirst.
        /// </summary>
        public IDataGroupSelectDto SelectFirst(int id)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input)
            };
            return ExecuteFirst<IDataGroupSelectDto, DataGroupSelectDto>("ip_DataGroupSelect", dataParameterList,
                CommandType.StoredProcedure);
        }

        /// <summary>
        /// Called with no argument, this still sends a RecordType parameter whose value is null.
        /// What that returns is up to the procedure.
        /// </summary>
        public ICollection<IDataGroupSelectDto> Select(byte? recordType = null)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("RecordType", recordType, ParameterDirection.Input)
            };
            return Execute<IDataGroupSelectDto, DataGroupSelectDto>("ip_DataGroupSelect", dataParameterList,
                CommandType.StoredProcedure);
        }

        /// <summary>
        /// Returns one DTO for the given user from ip_DataGroupUserDataSelect.
        /// </summary>
        public IDataGroupUserDataSelectDto SelectDataForUser(int userId)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("UserId", userId, ParameterDirection.Input)
            };
            return ExecuteFirst<IDataGroupUserDataSelectDto, DataGroupUserDataSelectDto>("ip_DataGroupUserDataSelect",
                dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// RecordType is sent only here. Update has no RecordType parameter, so a group's type is
        /// set once at creation.
        /// </summary>
        public override bool Insert(IDataGroupDto dto)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("Description", dto.Description, ParameterDirection.Input),
                new DataParameter("RecordType", dto.RecordType, ParameterDirection.Input),
                new DataParameter("ParentDataGroupId", dto.ParentDataGroupId, ParameterDirection.Input)
            };
            // The scalar result is taken as the new id and overwrites dto.Id.
            dto.Id = ExecuteScalar<int>("ip_DataGroupInsert", dataParameterList, CommandType.StoredProcedure);
            // For example, a returned 8 gives true, while a returned 0 gives false.
            return dto.Id > 0;
        }

        /// <summary>
        /// Sends only Id, ModifiedUserId, Name, Description and ParentDataGroupId. Unlike the post
        /// updates, no RecordStatus or ModifiedDateTime is passed.
        /// </summary>
        public override bool Update(IDataGroupDto dto)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("Description", dto.Description, ParameterDirection.Input),
                new DataParameter("ParentDataGroupId", dto.ParentDataGroupId, ParameterDirection.Input)
            };
            return ExecuteNonQuery("ip_DataGroupUpdate", dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Only dto.Id is sent.
        /// </summary>
        public override bool Delete(IDataGroupDto dto)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input)
            };
            return ExecuteNonQuery("ip_DataGroupDelete", dataParameterList, CommandType.StoredProcedure);
        }

        #endregion
    }
}
