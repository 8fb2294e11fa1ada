/*
 * Keeps the list of contract periods for placements and reshapes their dates when periods are
 * added or changed. Inserts and edits go through workspaces that are committed one at a time.
 * After each insert or modify, OnAfterDataAction copies the saved values back into the list and
 * runs SynchroniseDatesForPlacementId. That method clears the first period's start and the last
 * period's end for the placement and commits through CommitAll. AddExtension inserts a new period
 * and ends the previous latest one on the day before the new one begins. Most of the queries and
 * checks read only the in-memory Items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class ContractPeriodManager : BaseBusinessObjectManager<IContractPeriod, BusinessObjects.ContractPeriod, IContractPeriodSelectDto, IContractPeriodDto>, IContractPeriodManager
    {
        private IContractPeriodDao _dao;
        public DateTime? PlacementStartDate { get; set; }
        public DateTime? PlacementEndDate { get; set; }

        public DateTime? LatestContractPeriodEndDate
        {
            get { return LatestContractPeriod == null ? null : LatestContractPeriod.ActualEndDate; }
        }

        /// <summary>
        /// Picks the period with the greatest ActualEndDate; because OrderByDescending is stable, a
        /// tie goes to the one that comes first in Items.
        /// </summary>
        public IContractPeriod LatestContractPeriod
        {
            get
            {
                return Count > 0 ? Items.OrderByDescending(i => i.ActualEndDate).First() : null;
            }
        }

        public IContractPeriod FirstContractPeriod
        {
            get
            {
                return Count > 0 ? Items.OrderBy(i => i.ActualStartDate).First() : null;
            }
        }

        /// <summary>
        /// Reads and writes the flag stored on the DAO; the manager keeps no copy of its own.
        /// </summary>
        public bool IsParentValueUpdated
        {
            get { return _dao.IsParentValueUpdated; }
            set { _dao.IsParentValueUpdated = value; }
        }
        /// <summary>
        /// The parameterless form uses the SpecialData option mode; every constructor ends in the
        /// DAO-taking one, which sets TableId.
        /// </summary>
        public ContractPeriodManager()
            : this(new ContractPeriodDao(), new ContractPeriodAdaptor(), ManagerOptionMode.SpecialData)
        {
            _dao = (IContractPeriodDao)Dao;
        }

        public ContractPeriodManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new ContractPeriodDao(dataProxy), new ContractPeriodAdaptor(), managerOptionMode)
        {
            _dao = (IContractPeriodDao)Dao;
        }

        public ContractPeriodManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new ContractPeriodDao(dataProxy), new ContractPeriodAdaptor(), managerOptionMode, userProxy)
        {
            _dao = (IContractPeriodDao)Dao;
        }

        public ContractPeriodManager(IContractPeriodDao dao, ICommonWorkspaceAdaptor<IContractPeriod, IContractPeriodSelectDto, IContractPeriodDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            TableId = 226;
        }

        /// <summary>
        /// Rows come from the DAO query for the placement; hasIncompleteActivity is passed through
        /// unchanged.
        /// </summary>
        public ICollection<IContractPeriod> Select(int placementId, bool hasIncompleteActivity)
        {
            return RunToListAdaptor(() => _dao.Select(placementId, hasIncompleteActivity), false);
        }

        /// <summary>
        /// Trims the neighbours of a period: an item holding the period's start is ended at that
        /// start, otherwise an item holding its end is started at that end. Example: an item from 1
        /// to 31 Jan and a period from 15 Jan give the item an end of 15 Jan. Items of every
        /// placement in the list are checked.
        /// </summary>
        public void UpdateSurroundingPeriodEntries(IContractPeriod period)
        {
            // With one period or none there is no neighbour to trim.
            if (Count <= 1)
                return;

            foreach (var item in Items)
            {
                if (item.Id != period.Id)
                {
                    // A period that sits inside a neighbour only ends that neighbour at its start,
                    // so the neighbour's start never passes its end; the changes stay in open
                    // workspaces and are not committed here.
                    if (period.ActualStartDate.IsBetween(item.ActualStartDate, item.ActualEndDate))
                    {
                        var workspace = CreateWorkSpaceForModification(item);
                        workspace.Item.EndDate = period.ActualStartDate;
                    }
                    else if (period.ActualEndDate.IsBetween(item.ActualStartDate, item.ActualEndDate))
                    {
                        var workspace = CreateWorkSpaceForModification(item);
                        workspace.Item.StartDate = period.ActualEndDate;
                    }
                }

            }
        }

        /// <summary>
        /// Returns null when the insert fails, and the previous period is then left as it was.
        /// </summary>
        public IContractPeriod AddExtension(int placementId, DateTime startDate, DateTime endDate, ContractPeriodContractOption contractOption, string notes)
        {
            // The placement's periods are loaded when no screen has loaded them.
            if (!IsLoaded) Select(placementId, false);
            // Looked up before the insert, so only periods that existed beforehand are candidates.
            var latestExtension = GetLatestExtension(placementId);

            var workSpace = CreateWorkSpaceForInsert(null);

            workSpace.Item.PlacementId = placementId;
            workSpace.Item.StartDate = startDate;
            workSpace.Item.EndDate = endDate;
            workSpace.Item.ContractOption = contractOption;
            workSpace.Item.Notes = notes;

            if (!workSpace.Commit(true))
                return null;

            if (latestExtension != null)
            {
                var workSpace2 = CreateWorkSpaceForModification(latestExtension);
                // Example: an extension from 10 Mar ends the previous latest period on 9 Mar, so
                // the two meet without sharing a day.
                workSpace2.Item.EndDate = startDate.AddDays(-1);
                // This commit's result is not checked, and the new period is returned either way.
                workSpace2.Commit(true);
            }


            return workSpace.Item;

        }

        /// <summary>
        /// An open-ended period (no EndDate) is returned as soon as it is met. Otherwise the
        /// greatest EndDate wins, and on a tie the earlier one in Items stays. Example: ends of 31
        /// Jan, 28 Feb and 28 Feb give the first 28 Feb period. The result is null when the
        /// placement has no period in the list.
        /// </summary>
        public IContractPeriod GetLatestExtension(int placementId)
        {
            IContractPeriod latestPeriod = null;

            foreach (var period in Items)
            {
                if (period.PlacementId == placementId)
                {
                    if (period.EndDate == null)
                        return period;

                    if (latestPeriod != null && latestPeriod.EndDate < period.EndDate || latestPeriod == null)
                        latestPeriod = period;
                }
            }
            return latestPeriod;
        }

        /// <summary>
        /// Stores the same dates as both the period's own dates and the placement's, and returns
        /// the commit result. Unlike AddExtension, it does no load first.
        /// </summary>
        public bool AddInitialPeriod(int placementId, DateTime startDate, DateTime endDate, ContractPeriodContractOption option)
        {

            var workSpace = CreateWorkSpaceForInsert(null);

            workSpace.Item.PlacementId = placementId;
            workSpace.Item.StartDate = startDate;
            workSpace.Item.EndDate = endDate;
            workSpace.Item.PlacementStartDate = startDate;
            workSpace.Item.PlacementEndDate = endDate;
            workSpace.Item.ContractOption = option;
            return workSpace.Commit(true);
        }

        /// <summary>
        /// Writes straight onto the listed items without a workspace, so this call commits nothing.
        /// </summary>
        public void UpdatePlacementDates(int placementId, DateTime startDate, DateTime endDate)
        {
            foreach (var contractperiod in Items)
            {
                if (contractperiod.PlacementId == placementId)
                {
                    contractperiod.PlacementStartDate = startDate;
                    contractperiod.PlacementEndDate = endDate;
                }
            }
        }

        /// <summary>
        /// True when another period lies wholly inside this one, bounds included. Example: a period
        /// from 1 to 31 Jan with another from 10 to 20 Jan, or with an identical range, gives true.
        /// The Id check skips the period itself, and placements are not filtered.
        /// </summary>
        public bool PeriodSwallowsAnotherPeriod(IContractPeriod period)
        {
            foreach (var item in Items)
            {
                if (item.Id != period.Id && item.ActualStartDate >= period.ActualStartDate && item.ActualEndDate <= period.ActualEndDate)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when either end of the period falls inside another period. A period that fully
        /// surrounds another, such as 1–31 Jan around 10–20 Jan, gives false here and is reported
        /// by PeriodSwallowsAnotherPeriod instead.
        /// </summary>
        public bool PeriodOverlapsAnother(IContractPeriod period)
        {
            foreach (var item in Items)
            {
                if (item.Id != period.Id)
                {
                    if (period.ActualStartDate.IsBetween(item.ActualStartDate, item.ActualEndDate) ||
                        period.ActualEndDate.IsBetween(item.ActualStartDate, item.ActualEndDate))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false as soon as a commit fails, which leaves later periods unwritten. Returns
        /// true when the placement has no periods or every commit succeeds.
        /// </summary>
        public bool SynchroniseDatesForPlacementId(int placementId)
        {
            var periods = Items.OrderBy(o => o.ActualStartDate).Where(o => o.PlacementId == placementId).ToList();
            var count = periods.Count;


            if (count == 0)
                return true;

            DateTime? newstart = null;


            for (var i = 0; i < periods.Count; i++)
            {
                var isModified = false;
                var setEnd = false;

                // The first period's start is written back as null, because newstart is reset to
                // null here.
                if (i == 0 && periods[i].StartDate != null)
                {
                    isModified = true;
                    newstart = null;
                }
                // The last period's end is cleared. With a single period both branches apply, so
                // one workspace clears both dates. A later pass writes nothing, because neither
                // cleared value meets these conditions again.
                if (i == (count - 1) && periods[i].EndDate != null)
                {
                    isModified = true;
                    setEnd = true;
                }

                if (i > 0 && i < (count - 1))
                {
                    if (periods[i].StartDate != periods[i - 1].StartDate)
                    {
                        // Only the first row's start is written, so the value goes into no later
                        // row; middle rows are never written, since isModified stays false for them.
                        // EndDate is assumed to be set here.
                        newstart = periods[i - 1].EndDate.Value.AddDays(1);
                    }
                }

                if (isModified)
                {
                    var workSpace = CreateWorkSpaceForModification(periods[i]);
                    if (i == 0) workSpace.Item.StartDate = newstart;
                    if (setEnd) workSpace.Item.EndDate = null;
                    if (!CommitAll(true))
                        return false;
                }
            }
            return true;
        }

        [Obsolete("Already taken care on on updating placement start or end date")]
        public void UpdateStartEndDates(int placementId, DateTime? startDate, DateTime? endDate)
        {
            _dao.UpdateStartEndDate(placementId, startDate, endDate, StaticUserProxy.UserProxy.User.Id);
        }

        /// <summary>
        /// Tells whether a new placement range would leave a period starting after endDate. Rows
        /// are walked by StartDate, or by EndDate when there is no start. A row without a start is
        /// taken to begin the day after the previous row, or at startDate when it is the first.
        /// Example: for 1 Jan–31 Mar with rows (no start, ends 31 Jan), 1 Feb and 1 Apr, 1 Jan and
        /// 1 Feb pass but 1 Apr is past 31 Mar, so the result is true.
        /// </summary>
        public bool RemovesOneOrMorePeriods(int placementId, DateTime startDate, DateTime endDate)
        {
            // A single listed period, of any placement, never counts as removed.
            if (Items.Count == 1)
                return false;

            DateTime? prev = null;

            foreach (var item in Items.OrderBy(o => o.StartDate ?? o.EndDate))
            {
                // Compares item PlacementId with placementId as passed in.
                if (item.PlacementId == placementId)
                {
                    // A row with neither date has no position and does not move prev.
                    if (item.StartDate == null && item.EndDate == null)
                        continue;
                    if ((item.StartDate ?? prev ?? startDate) > endDate)
                        return true;
                    // The next row without a start is taken to begin here: at this row's start, or
                    // on the day after its end.
                    prev = item.StartDate ?? item.EndDate.Value.AddDays(1);
                }
            }
            return false;
        }

        /// <summary>
        /// Orders the placement's periods by StartDate, or by EndDate when there is no start, and
        /// reports where the given one sits. Index 0 gives StartOfList even when it is also the
        /// last, so a lone period is never EndOfList. A period that is not found also gives
        /// StartOfList.
        /// </summary>
        public ListPositionType GetListPositionType(IContractPeriod contractPeriod)
        {
            var periods = Items.Where(p => p.PlacementId == contractPeriod.PlacementId).OrderBy(o => o.StartDate ?? o.EndDate).ToList();

            for (int i = 0; i < periods.Count; i++)
            {
                if (periods[i].Id == contractPeriod.Id)
                {
                    if (i == 0)
                        return ListPositionType.StartOfList;

                    if (i != periods.Count - 1)
                        return ListPositionType.MiddleOfList;

                    return ListPositionType.EndOfList;
                }
            }

            return ListPositionType.StartOfList;
        }

        /// <summary>
        /// False for a placement's only period, because GetListPositionType reports it as
        /// StartOfList.
        /// </summary>
        public bool IsLastExtension(IContractPeriod item)
        {
            return GetListPositionType(item) == ListPositionType.EndOfList;
        }

        protected override IBaseDataValidator<IContractPeriod> GetDataValidator()
        {
            return new ContractPeriodValidator(this);
        }


        /// <summary>
        /// Deletes skip this step, so no date synchronising follows a delete.
        /// </summary>
        protected override void OnAfterDataAction(IWorkspace<IContractPeriod> workspace)
        {
            if (workspace.Mode == WorkspaceAction.Insert || workspace.Mode == WorkspaceAction.Modify)
            {
                // The saved period's workspace goes, and the listed period takes its values, before
                // the synchronising commits read the list and commit every workspace left.
                RemoveWorkspaceById(workspace.Item.Id);
                workspace.Source.Clone(workspace.Item);
                SynchroniseDatesForPlacementId(workspace.Item.PlacementId);
            }

        }
    }
}
