/*
 * Reads and writes CommunicationMethod rows through the inherited Execute helpers, building one
 * DataParameter list per call and naming the routine each time. SelectFirst and Select share
 * ip_CommunicationMethodSelect, sending an Id alone or a TableId and Id pair, while Insert, Update
 * and Delete each use their own routine. Insert stores the returned id on the DTO and judges
 * success by that id being non-zero.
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
    public class CommunicationMethodDao
        : BaseDataAccessObject<ICommunicationMethodDto, CommunicationMethodDto>
        , ICommunicationMethodDao
    {
        /// <summary>
        /// The proxy defaults to null and is forwarded unchanged to the base constructor.
        /// </summary>
        public CommunicationMethodDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {

        }

        #region DataAccessObject Methods
        /// <summary>
        /// Returns the first CommunicationMethod based on the given params
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ICommunicationMethodSelectDto SelectFirst(int id)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id)
            };

            // Returns one DTO from the same routine Select uses, sending only Id.
            return ExecuteFirst<ICommunicationMethodSelectDto, CommunicationMethodSelectDto>("ip_CommunicationMethodSelect", parameters);
        }

        /// <summary>
        /// Returns a collection of CommunicationMethod's based on the given params
        /// </summary>
        /// <returns></returns>
        public ICollection<ICommunicationMethodSelectDto> Select(int? tableId, int? id)
        {
            // Both values are always sent, as null when not wanted; neither parameter has a
            // default, so a caller must pass both explicitly.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId),
                new DataParameter("Id", id)
            };

            return Execute<ICommunicationMethodSelectDto, CommunicationMethodSelectDto>("ip_CommunicationMethodSelect", parameters);
        }

        /// <summary>
        /// Only inserts one CommunicationMethod.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Insert(ICommunicationMethodDto dto)
        {
            // CreatedUserId goes out on insert, and ModifiedUserId only on Update.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Name", dto.Name),
                new DataParameter("Description", dto.Description),
                new DataParameter("RecordType", dto.RecordType),
                new DataParameter("SystemType", dto.SystemType),
                new DataParameter("CanReceiveSms", dto.CanReceiveSms),
                new DataParameter("CreatedUserId", dto.CreatedUserId),
            };

            dto.Id = ExecuteScalar<int>("ip_CommunicationMethodInsert", parameters);
            // Any non-zero id counts as success here, unlike the greater-than-zero check in the
            // other two DAOs: a returned -1 gives true here but false in CommunicationDao.Insert.
            return dto.Id != default(int);
        }

        /// <summary>
        /// Only updates record in the CommunicationMethod table.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Update(ICommunicationMethodDto dto)
        {
            // Unlike the Communication and link updates, this sends every column Insert sends
            // except CreatedUserId, with Id, RecordStatus and ModifiedUserId added.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("Name", dto.Name),
                new DataParameter("Description", dto.Description),
                new DataParameter("RecordType", dto.RecordType),
                new DataParameter("SystemType", dto.SystemType),
                new DataParameter("CanReceiveSms", dto.CanReceiveSms),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId),
            };

            return ExecuteNonQuery("ip_CommunicationMethodUpdate", parameters);
        }

        /// <summary>
        /// Only deletes record in the CommunicationMethod table.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Delete(ICommunicationMethodDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id),
            };

            // Only dto.Id is sent, and the boolean from ExecuteNonQuery is returned as the result.
            return ExecuteNonQuery("ip_CommunicationMethodDelete", parameters);
        }
        #endregion
    }
}
