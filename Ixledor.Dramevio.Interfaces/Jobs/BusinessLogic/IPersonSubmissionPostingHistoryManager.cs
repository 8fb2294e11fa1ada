using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic
{
    public interface IPersonSubmissionPostingHistoryManager : IBaseBusinessObjectManager<IPersonSubmissionPostingHistory>
    {
        /// <summary>
        /// sets posting statuses
        /// </summary>
        /// <param name="idList">collection of id's to modify</param>
        /// <param name="status">e.g. Send or Fail, via enumeration</param>
        bool UpdateStatus(IEnumerable<int> idList, SubmissionPostingStatus status, int modifiedUserId);
        /// <summary>
        /// This is the id of the row that was committed via CommitSave or commitNonSave
        /// This field is primarily used by SubPanel form to reload a grid after the parent form is saved
        /// </summary>
        int LastCommittedId { get; }
}
}
