using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface ICommunityPostDao : IBaseDataAccessObject<ICommunityPostDto>
    {
            /// <summary>
        /// Feed query: the same procedure as the id-list overload, but filtered by area, time
        /// window and user. Nullable arguments are passed through as they are, so the procedure
        /// decides what a null filter means.
        /// </summary>
        ICommunityPostDataSelectDto SelectData(byte? recordAreaType, DateTime beforeDateTime, DateTime? changesAfterDateTime, bool includeOldPosts, int? userId, int maximumPosts = 10);
        /// <summary>
        /// Inserts a post and its links in one procedure call, with the links passed as a single
        /// XML string, so the post and its links are written together. The returned value is
        /// whatever scalar the procedure yields, and unlike Insert it is not checked here.
        /// </summary>
        int SuperInsert(int createdUserId, byte recordAreaType, int? parentCommunityPostId, int postedByUserId, int categoryListItemId, string text, string communityPostLinkXmlData);
        /// <summary>
        /// Same procedure as Delete but with AllSoftDeleted set and no Id, so it acts on every
        /// soft-deleted post rather than on one record.
        /// </summary>
        bool DeleteSoftDeletes();
        /// <summary>
        /// Reuses ip_CommunityPostDataSelect with only IdList set; the time and area filters are
        /// left unbound, so the procedure must tell the two call shapes apart.
        /// </summary>
        ICommunityPostDataSelectDto SelectData(string idList);
}
}
