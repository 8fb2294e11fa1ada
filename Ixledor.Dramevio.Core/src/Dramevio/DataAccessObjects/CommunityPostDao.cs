/*
 * Reads and writes community post records by copying method arguments or DTO properties into named
 * input parameters and running one stored procedure per operation through the BaseDataAccessObject
 * helpers. Both reads use ip_CommunityPostDataSelect, called either with feed filters or with an
 * id list, and both map the result to a single CommunityPostDataSelectDto. Insert, Update and
 * Delete take an ICommunityPostDto, while SuperInsert and DeleteSoftDeletes take plain values.
 * Insert writes the new id back into the DTO it was given, so the caller's object changes. The
 * class holds no fields of its own.
 */
namespace Ixledor.Dramevio.DataAccessObjects
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class CommunityPostDao : BaseDataAccessObject<ICommunityPostDto, CommunityPostDto>, ICommunityPostDao
    {
        #region Constructors and Destructors

        /// <summary>
        /// The proxy is optional and null is handed unchanged to the base constructor, so what a
        /// null proxy means is decided there.
        /// </summary>
        public CommunityPostDao(IDataProxy dataProxy = null) : base(dataProxy)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Every filter is sent on every call, including nulls for recordAreaType,
        /// changesAfterDateTime and userId. maximumPosts is 10 when the caller leaves it out. How
        /// each filter is applied is decided by the procedure, not here.
        /// </summary>
        public ICommunityPostDataSelectDto SelectData(byte? recordAreaType, DateTime beforeDateTime,
            DateTime? changesAfterDateTime, bool includeOldPosts, int? userId, int maximumPosts = 10)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("RecordAreaType", recordAreaType, ParameterDirection.Input),
                new DataParameter("BeforeDateTime", beforeDateTime, ParameterDirection.Input),
                new DataParameter("ChangesAfterDateTime", changesAfterDateTime, ParameterDirection.Input),
                new DataParameter("IncludeOldPosts", includeOldPosts, ParameterDirection.Input),
                new DataParameter("UserId", userId, ParameterDirection.Input),
                new DataParameter("MaximumPosts", maximumPosts, ParameterDirection.Input)
            };
            // This overload and the id-list overload call the same procedure and differ only in
            // which parameters they send.
            return ExecuteFirst<ICommunityPostDataSelectDto, CommunityPostDataSelectDto>(
                "ip_CommunityPostDataSelect", dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// idList goes to the procedure as a single string, so its separator and format must match
        /// what the procedure expects.
        /// </summary>
        public ICommunityPostDataSelectDto SelectData(string idList)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("IdList", idList, ParameterDirection.Input)
            };
            return ExecuteFirst<ICommunityPostDataSelectDto, CommunityPostDataSelectDto>("ip_CommunityPostDataSelect",
                dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Only creation fields are sent. Id, RecordStatus, IsPinned and the modified fields are
        /// not part of an insert.
        /// </summary>
        public override bool Insert(ICommunityPostDto dto)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("RecordAreaType", dto.RecordAreaType, ParameterDirection.Input),
                new DataParameter("ParentCommunityPostId", dto.ParentCommunityPostId, ParameterDirection.Input),
                new DataParameter("PostedByUserId", dto.PostedByUserId, ParameterDirection.Input),
                new DataParameter("CategoryListItemId", dto.CategoryListItemId, ParameterDirection.Input),
                new DataParameter("Text", dto.Text, ParameterDirection.Input)
            };
            // The scalar result is taken as the new row id and overwrites dto.Id whether or not it
            // is valid.
            dto.Id = ExecuteScalar<int>("ip_CommunityPostInsert", dataParameterList, CommandType.StoredProcedure);

            // Success means a positive id. A returned 57 gives true, while a returned 0 gives
            // false and leaves dto.Id at 0.
            return dto.Id > 0;
        }

        /// <summary>
        /// Creates a post and passes its link data in the same procedure call, with the links
        /// serialized as an XML string in communityPostLinkXmlData. No DTO is updated, and the
        /// scalar is returned unchecked, so the caller has to test it, for example by checking that
        /// it is positive.
        /// </summary>
        public int SuperInsert(int createdUserId, byte recordAreaType, int? parentCommunityPostId, int postedByUserId,
            int categoryListItemId, string text, string communityPostLinkXmlData)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", createdUserId, ParameterDirection.Input),
                new DataParameter("RecordAreaType", recordAreaType, ParameterDirection.Input),
                new DataParameter("ParentCommunityPostId", parentCommunityPostId, ParameterDirection.Input),
                new DataParameter("PostedByUserId", postedByUserId, ParameterDirection.Input),
                new DataParameter("CategoryListItemId", categoryListItemId, ParameterDirection.Input),
                new DataParameter("Text", text, ParameterDirection.Input),
                new DataParameter("CommunityPostLinkXmlData", communityPostLinkXmlData, ParameterDirection.Input)
            };
            return ExecuteScalar<int>("ip_CommunityPostSuperInsert", dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Uses the same procedure as Delete but sends AllSoftDeleted = true instead of an Id. The
        /// result is whatever ExecuteNonQuery reports.
        /// </summary>
        public bool DeleteSoftDeletes()
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("AllSoftDeleted", true, ParameterDirection.Input)
            };
            return ExecuteNonQuery("ip_CommunityPostDelete", dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sends the full editable state, including RecordStatus, IsPinned and the caller-supplied
        /// ModifiedDateTime. CreatedUserId is not sent.
        /// </summary>
        public override bool Update(ICommunityPostDto dto)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("ModifiedDateTime", dto.ModifiedDateTime, ParameterDirection.Input),
                new DataParameter("RecordAreaType", dto.RecordAreaType, ParameterDirection.Input),
                new DataParameter("ParentCommunityPostId", dto.ParentCommunityPostId, ParameterDirection.Input),
                new DataParameter("PostedByUserId", dto.PostedByUserId, ParameterDirection.Input),
                new DataParameter("CategoryListItemId", dto.CategoryListItemId, ParameterDirection.Input),
                new DataParameter("Text", dto.Text, ParameterDirection.Input),
                new DataParameter("IsPinned", dto.IsPinned, ParameterDirection.Input)
            };
            return ExecuteNonQuery("ip_CommunityPostUpdate", dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Only dto.Id is read, so the other DTO fields can be left unset.
        /// </summary>
        public override bool Delete(ICommunityPostDto dto)
        {
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input)
            };
            return ExecuteNonQuery("ip_CommunityPostDelete", dataParameterList, CommandType.StoredProcedure);
        }

        #endregion
    }
}
