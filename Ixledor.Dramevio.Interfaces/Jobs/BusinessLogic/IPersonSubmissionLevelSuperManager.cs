using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic
{
    public interface IPersonSubmissionLevelSuperManager
    {
            /// <summary>
        /// Gets the Person Submission Level Manager instance.
        /// </summary>
        IPersonSubmissionLevelManager SubmissionLevelManager { get; }
}
}
