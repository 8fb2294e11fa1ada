using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic
{
    public interface IRetainedJobFeeManager : IBaseBusinessObjectManager<IRetainedJobFee>
    {
            bool IsAllWorkSpacesValid { get; }
        /// <summary>
        /// Empties the workspaces one at a time, always taking index 0, so each branch must remove
        /// that entry or the loop never ends. Returns false on the first failed commit, leaving
        /// that entry and the ones after it in the workspaces, and HasBeenSaved is then not set.
        /// </summary>
        bool SaveAllItems(bool isCommittingToDatabase);
        /// <summary>
        /// Count on the number of items in the list
        /// The List must have already been filled before calling this method
        /// </summary>
        int Count { get; }
        /// <summary>
        /// Method to move the undeleted items into the workspaces and commit the job id to the workspaces.  Does not commit to database.
        /// </summary>
        /// <param name="jobId">Job id to assign</param>
        /// <returns></returns>
        bool CommitNewJobItems(int jobId);
        void MoveUncommittedItemsToWorkspaces();
        IList<IWorkspace<IRetainedJobFee>> WorkSpaces { get; }
        /// <summary>
        /// Commits, or saves, all the items in the list.
        /// </summary>
        /// <param name="removeWorkSpace"></param>
        /// <returns></returns>
        bool CommitAll(bool removeWorkSpace = true);

        ICollection<IRetainedJobFee> Select(int jobId);
}
}
