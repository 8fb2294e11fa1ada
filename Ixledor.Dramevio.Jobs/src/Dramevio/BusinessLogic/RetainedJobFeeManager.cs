using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Managers;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Manager for managing job Retained Job Fees.
    /// </summary>
    public class RetainedJobFeeManager : BaseBusinessObjectManager<IRetainedJobFee,
            RetainedJobFee, IRetainedJobFeeSelectDto,
            IRetainedJobFeeDto>, IRetainedJobFeeManager
    {
        /// <summary>
        /// Held as the narrower fee DAO type so SelectFirst and Select by job id can be called,
        /// which the base's generic DAO reference does not expose.
        /// </summary>
        private readonly IRetainedJobFeeDao _dao;

        public RetainedJobFeeManager()
            : this(new RetainedJobFeeDao(), new RetainedJobFeeAdaptor()) { }

        public RetainedJobFeeManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new RetainedJobFeeDao(dataProxy), new RetainedJobFeeAdaptor(), managerOptionMode) { }

        public RetainedJobFeeManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new RetainedJobFeeDao(dataProxy), new RetainedJobFeeAdaptor(), managerOptionMode, userProxy) { }

        /// <summary>
        /// Every other constructor ends here; the adaptor and user proxy may be null and are passed
        /// on to the base unchanged.
        /// </summary>
        public RetainedJobFeeManager(IRetainedJobFeeDao dao, ICommonWorkspaceAdaptor<IRetainedJobFee, IRetainedJobFeeSelectDto, IRetainedJobFeeDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Identifies this manager's table to the base manager; the number is kept as given and
            // must not be changed on its own.
            TableId = 333;
        }

        public bool HasBeenSaved { get; set; }

      
        #region IBaseBusinessObjectManager<IRetainedJobFee> Members

        public IRetainedJobFee SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        public ICollection<IRetainedJobFee> Select(int jobId)
        {
            return RunToListAdaptor(() => _dao.Select(jobId));
        }
        #endregion

        /// <summary>
        /// Empties the workspaces one at a time, always taking index 0, so each branch must remove
        /// that entry or the loop never ends. Returns false on the first failed commit, leaving
        /// that entry and the ones after it in the workspaces, and HasBeenSaved is then not set.
        /// </summary>
        public bool SaveAllItems(bool isCommittingToDatabase)
        {
            while (WorkSpaceCount > 0)
            {
                // Only the database path skips unchanged records; with false every entry goes
                // through CommitNonSave whether or not it changed.
                if (isCommittingToDatabase)
                {
                    // check if it is an existing record and there are no changes, in this posn don't add new record when nothing has altered
                    if (!WorkSpaces[0].Item.IsNew && WorkSpaces[0].Mode != WorkspaceAction.Delete && RetainedJobFeeHelper.IsTheSame(WorkSpaces[0].Source, WorkSpaces[0].Item))
                    {
                        // there are no changes - don't commit to database but remove from workspaces
                        WorkSpaces[0].Cancel();
                    }
                    else if (!WorkSpaces[0].Commit())
                        return false;
                }
                else
                    CommitNonSave(WorkSpaces[0]);
            }

            // Set only after every workspace has been handled; an empty workspace list still
            // counts as saved.
            HasBeenSaved = true;
            return true;
        }

        /// <summary>
        /// Method to move the undeleted items into the workspaces and commit the job id to the workspaces.  Does not commit to database.
        /// </summary>
        /// <param name="jobId">Job id to assign</param>
        /// <returns></returns>
        public bool CommitNewJobItems(int jobId)
        {
            // Items not yet in workspaces are moved in first so that the job id below reaches them
            // as well as the ones already there.
            MoveUncommittedItemsToWorkspaces();
            foreach (IWorkspace<IRetainedJobFee> bookMark in WorkSpaces)
                bookMark.Item.JobId = jobId;
            // The job id is set before CommitAll so each fee is committed already linked to the
            // new job.
            return CommitAll();
        }

        /// <summary>
        /// Every fee in Items gets the same charge, replacing any earlier value; for example, a
        /// charge of 1500 leaves each fee's PlacementTotalChargeValue at 1500.
        /// </summary>
        public void SetTotalCharge(decimal charge)
        {
            foreach(var fee in Items)
            {
                fee.PlacementTotalChargeValue = charge;
            }
       }
        /// <summary>
        /// Returns a new instance of a validator for the object.
        /// </summary>
        protected override IBaseDataValidator<IRetainedJobFee> GetDataValidator()
        {
            return new RetainedJobFeeValidator(this);
        }

    }
}
