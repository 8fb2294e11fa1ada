using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic
{
    public interface IPersonSubmissionLevelManager : IBaseBusinessObjectManager<IPersonSubmissionLevel>
    {
        /// <summary>
        ///     Get or loads the item in the collection or database for the job id, person id and submission level
        /// </summary>
        /// <param name="jobId">Job Id</param>
        /// <param name="personId">Person Id</param>
        /// <param name="submissionLevel">Submission Level</param>
        /// <returns>Item</returns>
        IPersonSubmissionLevel GetOrLoadItemByJobPersonAndSubmissionLevel(int jobId, int personId, PersonSubmissionLevelRecordType submissionLevel);
        /// <summary>
        ///     Add a new Level to PSL
        /// </summary>
        /// <param name="submissionLevel">Submission Level</param>
        /// <returns>true if successful, false if failed</returns>
        bool AddNewLevel(IPersonSubmissionLevel submissionLevel);
    }
}
