/*
 * Stores and reads links that tie a data group to one record of one table, where the table and the
 * record are each given by an integer id. Every method fills a list of input parameters from its
 * arguments or from a DTO and hands it, with a stored procedure name and
 * CommandType.StoredProcedure, to an Execute helper of the generic base class. Both reads use the
 * same select procedure and differ only in which parameters they send. Insert writes the new key
 * back into the DTO, so later Update or Delete calls with that DTO reach the same row.
 */
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class DataGroupLinkDao : BaseDataAccessObject<IDataGroupLinkDto, DataGroupLinkDto>, IDataGroupLinkDao
    {
        public DataGroupLinkDao(IDataProxy dataProxy)
            : base(dataProxy)
        {
        }


        #region Select

        /// <summary>
        /// Sends only Id to the shared select procedure and returns the single row that
        /// ExecuteFirst maps into a DataGroupLinkSelectDto.
        /// </summary>
        public IDataGroupLinkSelectDto SelectFirst(int id)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", id, ParameterDirection.Input));

            return ExecuteFirst<IDataGroupLinkSelectDto, DataGroupLinkSelectDto>("ip_DataGroupLinkSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Every filter defaults to null and all three are always sent, so a call with no arguments
        /// passes three null parameters. The procedure decides how nulls and the recordIdList
        /// string are read.
        /// </summary>
        public ICollection<IDataGroupLinkSelectDto> Select(int? dataGroupId = null, int? tableId = null, string recordIdList = null)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("DataGroupId", dataGroupId, ParameterDirection.Input));
            parameters.Add(new DataParameter("TableId", tableId, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordIdList", recordIdList, ParameterDirection.Input));

            return Execute<IDataGroupLinkSelectDto, DataGroupLinkSelectDto>("ip_DataGroupLinkSelect", parameters, CommandType.StoredProcedure);
        }
        #endregion

        #region Insert, Update, Delete

        /// <summary>
        /// The scalar the insert procedure returns becomes dto.Id. The method reports true once
        /// that call has returned, whatever id came back.
        /// </summary>
        public override bool Insert(IDataGroupLinkDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("DataGroupId", dto.DataGroupId, ParameterDirection.Input));
            parameters.Add(new DataParameter("TableId", dto.TableId, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input));

            dto.Id = ExecuteScalar<int>("ip_DataGroupLinkInsert", parameters, CommandType.StoredProcedure);

            return true;
        }

        /// <summary>
        /// Only Id, ModifiedUserId and RecordStatus are sent. DataGroupId, TableId and RecordId
        /// cannot change here, so pointing a link at another record takes a Delete and then an
        /// Insert.
        /// </summary>
        public override bool Update(IDataGroupLinkDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));

            return ExecuteNonQuery("ip_DataGroupLinkUpdate", parameters, CommandType.StoredProcedure);
        }

        public override bool Delete(IDataGroupLinkDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));

            return ExecuteNonQuery("ip_DataGroupLinkDelete", parameters, CommandType.StoredProcedure);
        }
        #endregion

    }
}
