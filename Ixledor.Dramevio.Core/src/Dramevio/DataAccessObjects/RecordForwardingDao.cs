/*
 * Maps record forwarding rows to and from stored procedures. Each method packs its arguments or
 * DTO fields into named input parameters and hands them, with a procedure name, to the execute
 * helpers inherited from BaseDataAccessObject, which work through the injected data proxy. The two
 * read methods call the same select procedure with different parameter sets: one by Id, one by
 * source table and record. Insert writes the new key back onto the DTO, so that DTO can then be
 * passed to Update or Delete.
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
    public class RecordForwardingDao : BaseDataAccessObject<IRecordForwardingDto, RecordForwardingDto>, IRecordForwardingDao
    {
        public RecordForwardingDao(IDataProxy dataProxy) : base(dataProxy) { }

        /// <summary>
        /// Sends only Id to ip_RecordForwardingSelect and returns the first row, mapped to
        /// RecordForwardingSelectDto. The two trailing nulls go to ExecuteFirst unchanged.
        /// </summary>
        public IRecordForwardingSelectDto SelectFirst(int id)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input)
            };
            return this.ExecuteFirst<IRecordForwardingSelectDto, RecordForwardingSelectDto>(
                "ip_RecordForwardingSelect", parameters, CommandType.StoredProcedure, null, null);
        }

        /// <summary>
        /// Uses the same procedure as SelectFirst but filters by the source table and record pair
        /// instead of Id. Every mapped row comes back in a collection.
        /// </summary>
        public ICollection<IRecordForwardingSelectDto> Select(int sourceTableId, int sourceRecordId)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("SourceTableId", sourceTableId, ParameterDirection.Input),
                new DataParameter("SourceRecordId", sourceRecordId, ParameterDirection.Input)
            };
            return this.Execute<IRecordForwardingSelectDto, RecordForwardingSelectDto>(
                "ip_RecordForwardingSelect", parameters, CommandType.StoredProcedure, null, null);
        }

        /// <summary>
        /// Sends CreatedUserId and every editable field, but not Id or RecordStatus. The
        /// procedure's scalar result becomes the new key.
        /// </summary>
        public override bool Insert(IRecordForwardingDto dto)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("SourceTableId", dto.SourceTableId, ParameterDirection.Input),
                new DataParameter("SourceRecordId", dto.SourceRecordId, ParameterDirection.Input),
                new DataParameter("ForwardedTableId", dto.ForwardedTableId, ParameterDirection.Input),
                new DataParameter("ForwardedRecordId", dto.ForwardedRecordId, ParameterDirection.Input),
                new DataParameter("StatusListItemId", dto.StatusListItemId, ParameterDirection.Input),
                new DataParameter("TierLevel", dto.TierLevel, ParameterDirection.Input),
                new DataParameter("Notes", dto.Notes, ParameterDirection.Input)
            };
            // dto.Id is overwritten whatever the result. If the procedure returns 57, dto.Id is 57
            // and Insert returns true. If it returns 0, dto.Id becomes 0 and Insert returns false.
            dto.Id = this.ExecuteScalar<int>("ip_RecordForwardingInsert", parameters, CommandType.StoredProcedure);
            return dto.Id > 0;
        }

        /// <summary>
        /// Unlike Insert, this sends Id, RecordStatus and ModifiedUserId along with every editable
        /// field. Any field left unset on the DTO is sent with its default value.
        /// </summary>
        public override bool Update(IRecordForwardingDto dto)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("SourceTableId", dto.SourceTableId, ParameterDirection.Input),
                new DataParameter("SourceRecordId", dto.SourceRecordId, ParameterDirection.Input),
                new DataParameter("ForwardedTableId", dto.ForwardedTableId, ParameterDirection.Input),
                new DataParameter("ForwardedRecordId", dto.ForwardedRecordId, ParameterDirection.Input),
                new DataParameter("StatusListItemId", dto.StatusListItemId, ParameterDirection.Input),
                new DataParameter("TierLevel", dto.TierLevel, ParameterDirection.Input),
                new DataParameter("Notes", dto.Notes, ParameterDirection.Input)
            };
            return this.ExecuteNonQuery("ip_RecordForwardingUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Besides Id, the DTO's source table and record pair is also passed to the delete
        /// procedure, so both must be set on the DTO.
        /// </summary>
        public override bool Delete(IRecordForwardingDto dto)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("SourceTableId", dto.SourceTableId, ParameterDirection.Input),
                new DataParameter("SourceRecordId", dto.SourceRecordId, ParameterDirection.Input)
            };
            return this.ExecuteNonQuery("ip_RecordForwardingDelete", parameters, CommandType.StoredProcedure);
        }
    }
}
