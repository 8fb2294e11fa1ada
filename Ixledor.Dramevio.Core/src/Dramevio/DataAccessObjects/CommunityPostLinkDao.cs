/*
 * Maps community post link DTOs to stored procedure parameters to read, insert, update and delete
 * link rows through the BaseDataAccessObject helpers. Both reads use ip_CommunityPostLinkSelect.
 * One passes a link id and gets back a single DTO, and the other passes a string of post ids and
 * gets back a collection. Insert writes the generated id back into the DTO it receives.
 * CommunityPostDao.SuperInsert also carries link data, as an XML string, without going through
 * this class.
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

    public class CommunityPostLinkDao : BaseDataAccessObject<ICommunityPostLinkDto, CommunityPostLinkDto>,
        ICommunityPostLinkDao
    {
        #region Constructors and Destructors

        /// <summary>
        /// The proxy is optional, and null goes unchanged to the base constructor.
        /// </summary>
        public CommunityPostLinkDao(IDataProxy dataProxy = null) : base(dataProxy)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Uses the same procedure as Select, but sends only Id. ExecuteFirst maps the result to
        /// one DTO instead of a collection.
        /// </summary>
        public ICommunityPostLinkSelectDto SelectFirst(int id)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input)
            };
            return
                ExecuteFirst<ICommunityPostLinkSelectDto, CommunityPostLinkSelectDto>(
                    "ip_CommunityPostLinkSelect", dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// The list is sent as one string in the CommunityPostIds parameter, so the links for
        /// several posts come back in a single call. The string's format must match what the
        /// procedure expects.
        /// </summary>
        public ICollection<ICommunityPostLinkSelectDto> Select(string communityPostIdList)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("CommunityPostIds", communityPostIdList, ParameterDirection.Input)
            };
            return
                Execute<ICommunityPostLinkSelectDto, CommunityPostLinkSelectDto>("ip_CommunityPostLinkSelect",
                    dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// LinkType is sent only when a link is created, because Update has no LinkType parameter.
        /// </summary>
        public override bool Insert(ICommunityPostLinkDto dto)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("CommunityPostId", dto.CommunityPostId, ParameterDirection.Input),
                new DataParameter("LinkType", dto.LinkType, ParameterDirection.Input),
                new DataParameter("AssociatedTableId", dto.AssociatedTableId, ParameterDirection.Input),
                new DataParameter("AssociatedRecordId", dto.AssociatedRecordId, ParameterDirection.Input),
                new DataParameter("HyperlinkText", dto.HyperlinkText, ParameterDirection.Input),
                new DataParameter("HyperlinkUri", dto.HyperlinkUri, ParameterDirection.Input)
            };
            // The scalar result overwrites dto.Id as the new link's id.
            dto.Id = ExecuteScalar<int>("ip_CommunityPostLinkInsert", dataParameterList, CommandType.StoredProcedure);
            // For example, a returned 12 gives true, while a returned 0 gives false.
            return dto.Id > 0;
        }

        /// <summary>
        /// Sends Id, the caller-supplied ModifiedDateTime and the editable fields. Neither LinkType
        /// nor CreatedUserId is included.
        /// </summary>
        public override bool Update(ICommunityPostLinkDto dto)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("ModifiedDateTime", dto.ModifiedDateTime, ParameterDirection.Input),
                new DataParameter("CommunityPostId", dto.CommunityPostId, ParameterDirection.Input),
                new DataParameter("AssociatedTableId", dto.AssociatedTableId, ParameterDirection.Input),
                new DataParameter("AssociatedRecordId", dto.AssociatedRecordId, ParameterDirection.Input),
                new DataParameter("HyperlinkText", dto.HyperlinkText, ParameterDirection.Input),
                new DataParameter("HyperlinkUri", dto.HyperlinkUri, ParameterDirection.Input)
            };
            return ExecuteNonQuery("ip_CommunityPostLinkUpdate", dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Only dto.Id is sent.
        /// </summary>
        public override bool Delete(ICommunityPostLinkDto dto)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input)
            };
            return ExecuteNonQuery("ip_CommunityPostLinkDelete", dataParameterList, CommandType.StoredProcedure);
        }

        #endregion
    }
}
