/*
 * Stores the history of names recorded against a row of another table, which is identified by
 * TableId and RecordId. Each method fills a parameter list from its arguments or from the DTO and
 * passes it with a routine name to the helpers of the base data access class. Reads share one
 * select routine. Insert and Update carry the full set of name parts together with a reason and an
 * end date.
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
    /// <summary>
    /// Data access object class NameHistory meta table.
    /// </summary>
    public class NameHistoryDao : BaseDataAccessObject<INameHistoryDto, NameHistoryDto>, INameHistoryDao
    {
        /// <summary>
        /// The proxy argument defaults to null and is passed unchanged to the base constructor.
        /// </summary>
        public NameHistoryDao(IDataProxy dataProxy = null) : base(dataProxy) { }

        /// <summary>
        /// SelectFirst looks up one entry by key through the same routine as Select, sending only
        /// Id.
        /// </summary>
        public INameHistorySelectDto SelectFirst(int id)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", id));
            return ExecuteFirst<INameHistorySelectDto, NameHistorySelectDto>("ip_NameHistorySelect", parameters);
        }

        /// <summary>
        /// The argument order is recordId first, then tableId, so positional callers must follow
        /// it. Both default to null and are always added, so Select() sends two nulls.
        /// </summary>
        public ICollection<INameHistorySelectDto> Select(int? recordId = null, int? tableId = null)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("RecordId", recordId));
            parameters.Add(new DataParameter("TableId", tableId));
            return Execute<INameHistorySelectDto, NameHistorySelectDto>("ip_NameHistorySelect", parameters);
        }

        public override bool Insert(INameHistoryDto dto)
        {
            // Id is left out of this list because it comes back from the routine. RecordStatus is
            // sent here on insert.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus));
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId));
            parameters.Add(new DataParameter("TableId", dto.TableId));
            parameters.Add(new DataParameter("RecordId", dto.RecordId));
            parameters.Add(new DataParameter("RecordType", dto.RecordType));
            parameters.Add(new DataParameter("EndDate", dto.EndDate));
            parameters.Add(new DataParameter("Name", dto.Name));
            parameters.Add(new DataParameter("FirstName", dto.FirstName));
            parameters.Add(new DataParameter("MiddleName", dto.MiddleName));
            parameters.Add(new DataParameter("LastName", dto.LastName));
            parameters.Add(new DataParameter("Reason", dto.Reason));
            // The scalar result lands in dto.Id. The method returns true once ExecuteScalar
            // returns, without testing that value, so a caller that needs to know whether a row
            // was created checks dto.Id itself.
            dto.Id = ExecuteScalar<int>("ip_NameHistoryInsert", parameters);
            return true;
        }

        public override bool Update(INameHistoryDto dto)
        {
            // Update resends every field that Insert sends, plus Id and ModifiedUserId, so
            // TableId, RecordId and RecordType are all taken from the DTO as well.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId));
            parameters.Add(new DataParameter("TableId", dto.TableId));
            parameters.Add(new DataParameter("RecordId", dto.RecordId));
            parameters.Add(new DataParameter("RecordType", dto.RecordType));
            parameters.Add(new DataParameter("EndDate", dto.EndDate));
            parameters.Add(new DataParameter("Name", dto.Name));
            parameters.Add(new DataParameter("FirstName", dto.FirstName));
            parameters.Add(new DataParameter("MiddleName", dto.MiddleName));
            parameters.Add(new DataParameter("LastName", dto.LastName));
            parameters.Add(new DataParameter("Reason", dto.Reason));
            return ExecuteNonQuery("ip_NameHistoryUpdate", parameters);
        }

        public override bool Delete(INameHistoryDto dto)
        {
            // Only Id identifies the entry to delete.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id));
            return ExecuteNonQuery("ip_NameHistoryDelete", parameters);
        }
    }
}
