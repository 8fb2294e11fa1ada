using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IIndustryRecordLinkManager : IBaseBusinessObjectManager<IIndustryRecordLink>
    {
            /// <summary>
        /// Count on the number of items in the list
        /// The List must have already been filled before calling this method
        /// </summary>
        int Count { get; }
        /// <summary>
        /// Commits, or saves, all the items in the list.
        /// </summary>
        /// <param name="removeWorkSpace"></param>
        /// <returns></returns>
        bool CommitAll(bool removeWorkSpace = true);
}
}
