using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Common.DataProxies
{
    /// <summary>
    /// Base of the data access objects of one transfer object type: the rows of Execute and
    /// ExecuteFirst are TDto, and the managers' workspaces save through Insert, Update, Delete and
    /// the record status marks.
    /// </summary>
    public abstract class BaseDataAccessObject<TDtoInterface, TDto> : BaseDataAccessObject, IBaseDataAccessObject<TDtoInterface>
        where TDtoInterface : class, ICommonDataTransferObject
        where TDto : class, TDtoInterface, new()
    {
        protected BaseDataAccessObject()
        {
        }

        protected BaseDataAccessObject(IDataProxy dataProxy, int? userId = null) : base(dataProxy, userId)
        {
        }

        protected int? CurrentUserId => UserId;

        protected ICollection<TDtoInterface> Execute(string procedure, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
        {
            return Execute<TDtoInterface, TDto>(procedure, parameters, commandType, commandTimeout);
        }

        protected TDtoInterface ExecuteFirst(string procedure, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
        {
            return ExecuteFirst<TDtoInterface, TDto>(procedure, parameters, commandType, commandTimeout);
        }

        public virtual bool Insert(TDtoInterface dto)
        {
            throw new NotSupportedException($"{GetType().Name} does not insert records");
        }

        public virtual bool Update(TDtoInterface dto)
        {
            throw new NotSupportedException($"{GetType().Name} does not update records");
        }

        public virtual bool Delete(TDtoInterface dto)
        {
            throw new NotSupportedException($"{GetType().Name} does not delete records");
        }

        /// <summary>
        /// Writes the record status that the manager set on the dto for its record in the table.
        /// </summary>
        public virtual bool MarkForDeletion(TDtoInterface dto, int tableId)
        {
            return UpdateRecordStatus(dto, tableId);
        }

        public virtual bool MarkForArchive(TDtoInterface dto, int tableId)
        {
            return UpdateRecordStatus(dto, tableId);
        }

        private bool UpdateRecordStatus(TDtoInterface dto, int tableId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId),
                new DataParameter("RecordIds", dto.Id.ToString()),
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("UserId", dto.ModifiedUserId ?? CurrentUserId)
            };

            return ExecuteNonQuery("ip_BulkRecordStatusUpdate", parameters);
        }
    }
}
