/*
 * Maps record-to-table association operations onto stored procedures. Each method builds a list of
 * named input DataParameters and hands it, with a procedure name, to a method inherited from
 * BaseDataAccessObject, then returns that method's result. Select reads rows, the bulk and single
 * inserts add rows, and Update and Delete act on one row by its Id. No state is kept between calls
 * beyond the data proxy given to the base class.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class RecordTableAssociationDao : BaseDataAccessObject<IRecordTableAssociationDto, RecordTableAssociationDto>, IRecordTableAssociationDao
    {
        /// <summary>
        /// The optional proxy goes straight to the base constructor; this class declares no fields
        /// of its own.
        /// </summary>
        public RecordTableAssociationDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {

        }

        /// <summary>
        /// All three filters are nullable and are passed to ip_RecordTableAssociationSelect
        /// unchanged. The rows come back through the base Execute as
        /// RecordTableAssociationSelectDto objects, typed as the select interface.
        /// </summary>
        public ICollection<IRecordTableAssociationSelectDto> Select(
            int? tableId, 
            int? recordId, 
            int? associatedTableId)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("RecordId", recordId, ParameterDirection.Input),
                new DataParameter("AssociatedTableId", associatedTableId, ParameterDirection.Input)
            };

            return Execute<IRecordTableAssociationSelectDto, RecordTableAssociationSelectDto>(
                "ip_RecordTableAssociationSelect",
                parameters,
                CommandType.StoredProcedure);
        }

        /// <summary>
        /// Adds associations for many records in one procedure call, and every record shares the
        /// same table, associated table and creating user. The records travel in the single
        /// recordIdList string, whose format is set by the procedure. The result is
        /// ExecuteNonQuery's bool, so no new ids come back.
        /// </summary>
        public bool BulkInsert(
            int createdUserId,
            int tableId,
            int associatedTableId,
            string recordIdList)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", createdUserId, ParameterDirection.Input),
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("AssociatedTableId", associatedTableId, ParameterDirection.Input),
                new DataParameter("RecordIdList", recordIdList, ParameterDirection.Input)
            };

            return ExecuteNonQuery(
                "ip_RecordTableAssociationBulkInsert",
                parameters,
                CommandType.StoredProcedure);
        }

        public override bool Insert(IRecordTableAssociationDto dto)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input),
                new DataParameter("TableId", dto.TableId, ParameterDirection.Input),
                new DataParameter("AssociatedTableId", dto.AssociatedTableId, ParameterDirection.Input),
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("ExtendedType", dto.ExtendedType, ParameterDirection.Input)
            };

            // The procedure's scalar result overwrites dto.Id, so the caller's object carries the
            // new id afterwards. For example, a return of 57 sets Id to 57 and Insert returns
            // true, while a return of 0 sets Id to 0 and Insert returns false.
            dto.Id = ExecuteScalar<int>(
                "ip_RecordTableAssociationInsert",
                parameters,
                CommandType.StoredProcedure);
            return dto.Id > 0;
        }
        public override bool Update(IRecordTableAssociationDto dto)
        {
            // Only Id, RecordStatus, ModifiedUserId and ExtendedType are sent, so changes to
            // RecordId, TableId or AssociatedTableId on the dto are not passed by this call.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("ExtendedType", dto.ExtendedType, ParameterDirection.Input)
            };

            return ExecuteNonQuery(
                "ip_RecordTableAssociationUpdate",
                parameters,
                CommandType.StoredProcedure);
        }
        public override bool Delete(IRecordTableAssociationDto dto)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input)
            };

            return ExecuteNonQuery(
                "ip_RecordTableAssociationDelete",
                parameters,
                CommandType.StoredProcedure);
        }
    }
}
