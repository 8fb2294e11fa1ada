using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Person Submission Level Super Manager Class
    /// </summary>
    public class PersonSubmissionLevelSuperManager : BaseSuperManager, IPersonSubmissionLevelSuperManager
    {
        #region Properties

        /// <summary>
        /// Filled on first use from the IoC container, not the constructor; not thread-safe, so two
        /// threads may each resolve an instance.
        /// </summary>
        private IRecordLinkManager _recordLinkManager;

        /// <summary>
        /// Gets the Person Submission Manager instance.
        /// </summary>
        public IPersonSubmissionManager SubmissionManager { get; }

        /// <summary>
        /// Gets the Person Submission Level Manager instance.
        /// </summary>
        public IPersonSubmissionLevelManager SubmissionLevelManager { get; }

        /// <summary>
        /// Gets the Person Submission Posting Manager instance.
        /// </summary>
        public IPersonSubmissionPostingHistoryManager SubmissionPostingManager { get; }

        /// <summary>
        /// Gets the RecordLinkManager instance.
        /// </summary>
        public IRecordLinkManager RecordLinkManager => _recordLinkManager 
                                                   ?? (_recordLinkManager = IoC.Resolve<IRecordLinkManager>());

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor (for IoC)
        /// </summary>
        /// <param name="submissionManager">Submission Manager</param>
        /// <param name="submissionLevelManager">Submission Level Manager</param>
        /// <param name="submissionPostingManager">Posting Manager</param>
        public PersonSubmissionLevelSuperManager(
            IPersonSubmissionManager submissionManager,
            IPersonSubmissionLevelManager submissionLevelManager,
            IPersonSubmissionPostingHistoryManager submissionPostingManager)
        {
            // The three managers come from the container and are shared with callers; this class
            // does not create or dispose them.
            this.SubmissionManager = submissionManager;
            this.SubmissionLevelManager = submissionLevelManager;
            this.SubmissionPostingManager = submissionPostingManager;
        }

        #endregion

        #region Functions

        /// <summary>
        /// Checks if a submission exists
        /// </summary>
        /// <param name="jobId">Job id</param>
        /// <param name="personId">Person id</param>
        /// <param name="cvMarketingEventId">CV Marketing Event Id</param>
        /// <returns>Submission</returns>
        public IPersonSubmission GetExistingSubmission(int jobId, int personId, int? cvMarketingEventId)
        {
            // Returns an already loaded item or loads one; the CV marketing event id forms part of
            // the match.
            return SubmissionManager.GetOrLoadItemByJobAndPersonId(jobId, personId, cvMarketingEventId);
        }

        /// <summary>
        /// Checks if a submission level exists
        /// </summary>
        /// <param name="jobId">Job id</param>
        /// <param name="personId">Person id</param>
        /// <param name="submissionLevel">Submission Level</param>
        /// <returns>Submission Level</returns>
        public IPersonSubmissionLevel GetExistingSubmissionLevel(int jobId, int personId, PersonSubmissionLevelRecordType submissionLevel)
        {
            // Goes through the level manager's cache first, so repeated checks reuse the same
            // instance.
            return SubmissionLevelManager.GetOrLoadItemByJobPersonAndSubmissionLevel(jobId, personId, submissionLevel);
        }

        /// <summary>
        ///  Update records into submission
        /// </summary>
        /// <param name="personSubmission">Person submission</param>
        /// <param name="personSubmissionLevel">Person Submission Level</param>
        /// <returns> true on success</returns>
        public bool UpdateSubmissionFromLevel(IPersonSubmission personSubmission, IPersonSubmissionLevel personSubmissionLevel)
        {
            // Copies the level's matching properties onto the submission in place, so the caller's
            // object is changed even if the commit then fails.
            personSubmission.CopyProperties(personSubmissionLevel);

            // Saved as a modification, so the submission must already exist.
            return
            SubmissionManager.CreateWorkSpaceForModification(personSubmission).Commit();
        }

        /// <summary>
        /// Add a record to the Person Submission
        /// </summary>
        /// <param name="personSubmissionLevel">Person Submission Level</param>
        /// <param name="originalSubmissionLevel">Original Submission Level</param>
        /// <returns>Person Submission</returns>
        public IPersonSubmission AddSubmissionFromLevel(IPersonSubmissionLevel personSubmissionLevel, PersonSubmissionLevelRecordType originalSubmissionLevel)
        {
            // A fresh submission is built so the level is not changed. The original record type is
            // set on the workspace item after the insert workspace is created, because that is the
            // instance that gets committed.
            var ps = new PersonSubmission();

            ps.CopyProperties(personSubmissionLevel);
            var workspace = SubmissionManager.CreateWorkSpaceForInsert(ps);
            workspace.Item.OriginalRecordType = originalSubmissionLevel;
            // Returns a clone, so later changes by the caller do not touch the manager's copy;
            // gives null if the commit fails.
            return workspace.Commit() ? workspace.Item.Clone() : null;
        }

        #endregion
    }
}
