/*
 * Reads and writes CommunicationLink rows, each carrying a CommunicationId plus a TableId and
 * RecordId pair, by building DataParameter lists and passing them with a routine name to the
 * inherited Execute helpers. Besides the usual select, insert, update and delete, it offers a
 * content search that adds the current user's id from a static proxy, a move of links from one
 * record to another, a set-as-default call and a company-scoped email lookup. Insert writes the
 * new id back onto the DTO.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class CommunicationLinkDao
        : BaseDataAccessObject<ICommunicationLinkDto, CommunicationLinkDto>
        , ICommunicationLinkDao
    {
        /// <summary>
        /// Unlike the other two DAOs here, the proxy has no default value, so every caller must
        /// pass one explicitly.
        /// </summary>
        public CommunicationLinkDao(IDataProxy dataProxy)
            : base(dataProxy)
        { }

        /// <summary>
        /// Returns the first CommunicationLink based on the given params
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ICommunicationLinkSelectDto SelectFirst(int id)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
            };

            return ExecuteFirst<ICommunicationLinkSelectDto, CommunicationLinkSelectDto>("ip_CommunicationLinkSelect", parameters);
        }

        /// <summary>
        /// Returns a collection of CommunicationLink's based on the given params
        /// </summary>
        /// <returns></returns>
        public ICollection<ICommunicationLinkSelectDto> Select(
            int? id,
            int? communicationId,
            int? tableId,
            int? recordId)
        {
            // All four filters are sent every time, unset ones as null values; the parameters have
            // no defaults, so callers must supply each of them, null included.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
                new DataParameter("CommunicationId", communicationId),
                new DataParameter("TableId", tableId),
                new DataParameter("RecordId", recordId),
            };

            return Execute<ICommunicationLinkSelectDto, CommunicationLinkSelectDto>("ip_CommunicationLinkSelect", parameters);
        }

        public ICollection<ICommunicationLinkSelectDto> SelectByContent(
            int communicationRecordType,
            bool canReceiveSms,
            string contentItemList,
            string tableIdList,
            string excludedCommunicationIdList)
        {
            // UserId is read from the static StaticUserProxy.UserProxy.User instead of being taken
            // as an argument, so this call depends on a current user being set there;
            // MoveToRecord, by contrast, takes its user id from the caller.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CommunicationRecordType", communicationRecordType),
                new DataParameter("CanReceiveSms", canReceiveSms),
                new DataParameter("ContentItemList", contentItemList),
                new DataParameter("TableIdList", tableIdList),
                new DataParameter("ExcludedCommunicationIdList", excludedCommunicationIdList),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id),
            };

            return Execute<ICommunicationLinkSelectDto, CommunicationLinkSelectDto>("ip_CommunicationLinkByContentSelect", parameters);
        }

        /// <summary>
        /// Keyed by a table id and a pair of record ids rather than by a link id, with the user id
        /// supplied by the caller; the boolean from ExecuteNonQuery is returned unchanged.
        /// </summary>
        public bool MoveToRecord(int tableId, int fromRecordId, int toRecordId, int userId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", userId),
                new DataParameter("TableId", tableId),
                new DataParameter("FromRecordId", fromRecordId),
                new DataParameter("ToRecordId", toRecordId),
            };

            return ExecuteNonQuery("ip_CommunicationLinkMoveUpdate", parameters);
        }

        /// <summary>
        /// Only inserts one CommunicationLink.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Insert(ICommunicationLinkDto dto)
        {
            // All eight link fields come straight from the DTO as direct properties, so no
            // null-conditional reads are needed as in CommunicationDao.Insert.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("CommunicationId", dto.CommunicationId),
                new DataParameter("TableId", dto.TableId),
                new DataParameter("RecordId", dto.RecordId),
                new DataParameter("IsDefaultBaseType", dto.IsDefaultBaseType),
                new DataParameter("DisplayOrder", dto.DisplayOrder),
                new DataParameter("Extension", dto.Extension),
                new DataParameter("IsDefaultSms", dto.IsDefaultSms),
            };

            // dto.Id is overwritten by the scalar result before the check, so an insert that
            // returns 0 still leaves dto.Id at 0 and returns false.
            dto.Id = ExecuteScalar<int>("ip_CommunicationLinkInsert", parameters);
            return dto.Id > 0;
        }

        /// <summary>
        /// Only updates record in the CommunicationLink table.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Update(ICommunicationLinkDto dto)
        {
            // CommunicationId, TableId and RecordId are not sent, so an update can change a link's
            // flags, display order and extension but not which communication or record it points
            // to.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId),
                new DataParameter("IsDefaultBaseType", dto.IsDefaultBaseType),
                new DataParameter("DisplayOrder", dto.DisplayOrder),
                new DataParameter("Extension", dto.Extension),
                new DataParameter("IsDefaultSms", dto.IsDefaultSms),
            };

            return ExecuteNonQuery("ip_CommunicationLinkUpdate", parameters);
        }

        /// <summary>
        /// Only deletes record in the CommunicationLink table.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Delete(ICommunicationLinkDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id),
            };

            return ExecuteNonQuery("ip_CommunicationLinkDelete", parameters);
        }

        /// <summary>
        /// Takes only the link id and no user id; any other effect of making a link the default is
        /// left to ip_CommunicationDefaultUpdate.
        /// </summary>
        public bool SetAsDefault(int communicationLinkId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CommunicationLinkId", communicationLinkId),
            };
            return ExecuteNonQuery("ip_CommunicationDefaultUpdate", parameters);
        }

        public ICollection<ICommunicationLinkSelectDto> SelectCommunicationLinkForCompanyContactEmailAddress(int companyId, int? maxRows)
        {
            // maxRows is passed as given, so null goes out as a null parameter value and no limit
            // is substituted here.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CompanyId", companyId),
                new DataParameter("MaxRows", maxRows)
            };
            return Execute<ICommunicationLinkSelectDto, CommunicationLinkSelectDto>("ip_CommunicationLinkForCompanyContactEmailAddressSelect", parameters);
        }
    }
}
