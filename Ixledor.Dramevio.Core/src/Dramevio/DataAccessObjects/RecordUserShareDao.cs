/*
 * Reads and writes per-user sharing of a record through stored procedures. Each method packs its
 * arguments or dto fields into named input DataParameters and passes them to a method inherited
 * from BaseDataAccessObject. Both read methods call the same ip_RecordUserShareSelect procedure:
 * one sends only an Id for a single row, and the other sends table, record and an optional user
 * for a list. Insert writes the returned id back into the dto, while Update and Delete return the
 * base ExecuteNonQuery result.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class RecordUserShareDao : BaseDataAccessObject<IRecordUserShareDto, RecordUserShareDto>, IRecordUserShareDao
    {
        public RecordUserShareDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {

        }

        /// <summary>
        /// Sends only the Id parameter to the shared select procedure, and ExecuteFirst turns the
        /// result into a single RecordUserShareSelectDto.
        /// </summary>
        public IRecordUserShareSelectDto SelectFirst(int id)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input)
            };

            return ExecuteFirst<IRecordUserShareSelectDto, RecordUserShareSelectDto>(
                "ip_RecordUserShareSelect",
                parameters,
                CommandType.StoredProcedure);
        }

        /// <summary>
        /// Uses the same procedure as SelectFirst but without an Id parameter. Here tableId and
        /// recordId are required, while userId may be null and is passed through as given.
        /// </summary>
        public ICollection<IRecordUserShareSelectDto> Select(
            int tableId,
            int recordId,
            int? userId)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("RecordId", recordId, ParameterDirection.Input),
                new DataParameter("UserId", userId, ParameterDirection.Input)
            };

            return Execute<IRecordUserShareSelectDto, RecordUserShareSelectDto>(
                "ip_RecordUserShareSelect",
                parameters,
                CommandType.StoredProcedure);
        }

        public override bool Insert(IRecordUserShareDto dto)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("TableId", dto.TableId, ParameterDirection.Input),
                new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input),
                new DataParameter("UserId", dto.UserId, ParameterDirection.Input),
                new DataParameter("AccessLevel", dto.AccessLevel, ParameterDirection.Input),
                new DataParameter("Notes", dto.Notes, ParameterDirection.Input),
                new DataParameter("ShareSystemType", dto.ShareSystemType, ParameterDirection.Input),
                new DataParameter("ShareListItemId", dto.ShareListItemId, ParameterDirection.Input)
            };

            // dto.Id is replaced by the procedure's scalar result. A return of 0 therefore makes
            // Insert report false and also clears any Id the dto held before.
            dto.Id = ExecuteScalar<int>(
                "ip_RecordUserShareInsert",
                parameters,
                CommandType.StoredProcedure);
            return dto.Id > 0;
        }
        public override bool Update(IRecordUserShareDto dto)
        {
            // Unlike the association update, this sends the whole set of share fields with Id, so
            // every listed field on the dto goes to the procedure as it currently stands. A dto
            // that was filled in only partly sends its unset values too.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("TableId", dto.TableId, ParameterDirection.Input),
                new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input),
                new DataParameter("UserId", dto.UserId, ParameterDirection.Input),
                new DataParameter("AccessLevel", dto.AccessLevel, ParameterDirection.Input),
                new DataParameter("Notes", dto.Notes, ParameterDirection.Input),
                new DataParameter("ShareSystemType", dto.ShareSystemType, ParameterDirection.Input),
                new DataParameter("ShareListItemId", dto.ShareListItemId, ParameterDirection.Input)
            };

            return ExecuteNonQuery(
                "ip_RecordUserShareUpdate",
                parameters,
                CommandType.StoredProcedure);
        }
        public override bool Delete(IRecordUserShareDto dto)
        {
            // Sends TableId, RecordId and UserId alongside Id, so whatever those dto fields hold
            // reaches ip_RecordUserShareDelete, not just the Id.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("TableId", dto.TableId, ParameterDirection.Input),
                new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input),
                new DataParameter("UserId", dto.UserId, ParameterDirection.Input)
            };

            return ExecuteNonQuery(
                "ip_RecordUserShareDelete",
                parameters,
                CommandType.StoredProcedure);
        }
    }
}
