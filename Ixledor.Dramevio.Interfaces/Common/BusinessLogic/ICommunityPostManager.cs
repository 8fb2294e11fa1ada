using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using System.Collections.Generic;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface ICommunityPostManager : IBaseBusinessObjectManager<ICommunityPost>
    {
            /// <summary>
        /// Selects many items from the system for the given Id''s
        /// </summary>
        /// <param name="idList">List of Id''s for the items being selected</param>
        /// <returns>SelectDto instance will all requested items</returns>
        ICommunityPostDataHash SelectData(IEnumerable<int> idList);
        /// <summary>
        /// Identical to CreateWorkspaceForDelete, but used for Mark for Deletion workspace
        /// Some BOs require Mark for Deletion used sometimes and full delete in others.
        /// So have 2 operations.
        /// </summary>
        /// <param name="sourceItem"></param>
        /// <returns></returns>
        IWorkspace<ICommunityPost> CreateWorkSpaceForMarkToDelete(ICommunityPost sourceItem);
        /// <summary>
        /// Selects all community posts
        /// </summary>
        /// <param name="recordAreaType">Record area to restrict to</param>
        /// <param name="changesAfterDateTime">How old should the changes be?</param>
        /// <param name="includeOldPosts">Should we include posts older than the last updated ones</param>
        /// <param name="userId">User ID being requested by</param>
        /// <returns>Community post data for the given parameters</returns>
        ICommunityPostDataHash SelectData(CommunityPostArea? recordAreaType, DateTime beforeDateTime, DateTime? changesAfterDateTime, bool includeOldPosts, int? userId, int maximumPosts = 10);
}
}
