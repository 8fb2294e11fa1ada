/*
 * Manages rebate stages, each belonging to a record identified by a table id and a record id.
 * Select and SelectFirst load through the dao. TotalPercentage and GetCurrentRebateStage work only
 * on what the manager already holds in Items and WorkSpaces, so stored stages count only after a
 * load. TotalPercentage adds the rebate values of pending workspaces whose item is not among the
 * loaded items to those of the loaded items. GetCurrentRebateStage picks the first loaded stage
 * that reports itself current.
 */
using System;
using System.Collections.Generic;

using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic {

    /// <summary>
    /// BLL for RebateStage
    /// </summary>
    public class RebateStageManager : BaseBusinessObjectManager<IRebateStage, RebateStage, IRebateStageSelectDto, IRebateStageDto>, IRebateStageManager {

        //Private local copy of dao (extension of base dao)
        private readonly IRebateStageDao _dao;

        public RebateStageManager() : this(new RebateStageDao(), new RebateStageAdaptor(), null, null) {
        }

        public RebateStageManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new RebateStageDao(dataProxy), new RebateStageAdaptor(), managerOptionMode) {
        }

        public RebateStageManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new RebateStageDao(dataProxy), new RebateStageAdaptor(), managerOptionMode, userProxy) {
        }

        /// <summary>
        /// The typed dao is kept for the dao-specific queries, and the table id is set after the
        /// base constructor runs.
        /// </summary>
        public RebateStageManager(IRebateStageDao dao, ICommonWorkspaceAdaptor<IRebateStage, IRebateStageSelectDto, IRebateStageDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy) {
            _dao = dao;
            TableId = 49;
        }

        /// <summary>
        /// The enum is cast to its int value for the dao.
        /// </summary>
        public ICollection<IRebateStage> Select(DramevioTableId tableId, int recordId) {
            return RunToListAdaptor(() => _dao.Select((int)tableId, recordId));
        }

        /// <summary>
        /// Returns a total of the rebate values of the items and of the workspaces not found by id for the specified record
        /// </summary>
        public decimal TotalPercentage(DramevioTableId tableId, int recordId) {

            // Example: loaded stages of 30 and 20 for the record, plus a new workspace of 10 whose
            // Id finds no loaded item, give 60. A workspace whose Id does match a loaded item is
            // skipped, so that stage is counted once, through Items. With nothing loaded and no
            // workspaces, the total is 0.
            decimal total = 0;

            //Tally the workspaces
            foreach (var workspace in WorkSpaces) {
                // Workspaces for other records are ignored, as are those whose item id already
                // resolves through ItemById.
                if (workspace.Item.TableId == tableId && workspace.Item.RecordId == recordId && ItemById(workspace.Item.Id) == null) {
                    total += workspace.Item.RebateValue;
                }
            }

            //Tally the items
            foreach (var item in Items) {
                // The loaded items are matched on table and record only.
                if (item.TableId == tableId && item.RecordId == recordId) {
                    // Loaded stages for other tables or records add nothing.
                    total += item.RebateValue;
                }
            }

            return total;
        }

        public IRebateStage SelectFirst(int id) {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Returns the RebateStage that is current where applicable (null if none)
        /// </summary>
        public IRebateStage GetCurrentRebateStage(DateTime? atDate = null) {

            // Items are checked in their current order, and the first one current at atDate is
            // returned, so later current stages are never reached. An empty Items gives null, and
            // a null atDate is passed on to IsCurrent unchanged.
            foreach (var rebateStage in Items) {
                if (rebateStage.IsCurrent(atDate)) {
                    return rebateStage;
                }
            }

            return null;
        }

        #region method overrides
        /// <summary>
        /// Each call creates a new validator that holds this manager.
        /// </summary>
        protected override IBaseDataValidator<IRebateStage> GetDataValidator() {
            return new RebateStageValidator(this);
        }
        #endregion


    }

}
