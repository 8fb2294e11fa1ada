/*
 * Manages the record action log, whose entries describe an action on a record identified by a
 * table id and a record id. Select passes a mix of optional and required filters to the dao,
 * converting enums to ints on the way. LogMarkForDeleteAction writes one entry: it opens an insert
 * workspace from the base manager, fills in its item from the arguments and commits. The
 * constructors chain into one that wires the dao, adaptor, options and user proxy into the base.
 */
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
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.DataAccessObjects;

namespace Ixledor.Dramevio.BusinessLogic {
    /// <summary>
    /// BLL for RecordActionLog
    /// </summary>
    public class RecordActionLogManager : BaseBusinessObjectManager<IRecordActionLog, RecordActionLog, IRecordActionLogSelectDto, IRecordActionLogDto>, IRecordActionLogManager {

        //Private local copy of dao (extension of base dao)
        private IRecordActionLogDao _dao;

        public RecordActionLogManager() : this(new RecordActionLogDao(), new RecordActionLogAdaptor(), null, null) {
        }

        public RecordActionLogManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new RecordActionLogDao(dataProxy), new RecordActionLogAdaptor(), managerOptionMode) {
        }

        public RecordActionLogManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new RecordActionLogDao(dataProxy), new RecordActionLogAdaptor(), managerOptionMode, userProxy) {
        }

        /// <summary>
        /// Only the dao is stored here, and TableId is not assigned in this constructor.
        /// </summary>
        public RecordActionLogManager(IRecordActionLogDao dao, ICommonWorkspaceAdaptor<IRecordActionLog, IRecordActionLogSelectDto, IRecordActionLogDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy) {
            _dao = dao;
        }

        /// <summary>
        /// Returns a custom collection of IRecordActionLog business objects
        /// </summary>
        public ICollection<IRecordActionLog> Select(DramevioTableId? tableId, int? recordId, RecordStatus? actionType, byte verifiedState, bool isReadyForDeletion, int? actionedUserId) {
            // Each nullable enum becomes a nullable int, so null stays null and any other value
            // passes as its underlying number. For example, a null tableId reaches the dao as
            // null, while recordId 5 passes as 5. verifiedState and isReadyForDeletion have no
            // null form, so a value always reaches the dao.
            return RunToListAdaptor(() => _dao.Select(tableId == null ? null : (int)tableId, recordId, actionType == null ? null : (int)actionType, verifiedState, isReadyForDeletion, actionedUserId));
        }

        /// <summary>
        /// The item's table, record, user, name, details, machine name and optional reason id all
        /// come straight from the arguments. The returned bool is the result of the commit.
        /// </summary>
        public bool LogMarkForDeleteAction(DramevioTableId tableId, int recordId, int userId, string recordName, string details, string machineName, int? actionReasonListItemId) {
            var workspace = CreateWorkSpaceForInsert();
            workspace.Item.RecordId = recordId;
            workspace.Item.TableId = tableId;
            workspace.Item.ActionedUserId = userId;
            workspace.Item.RecordName = recordName;
            workspace.Item.RecordDetails = details;
            workspace.Item.RequestedMachineName = machineName;
            workspace.Item.ActionReasonListItemId = actionReasonListItemId;
            // The commit goes through the base SingleWorkspace member rather than the local
            // workspace variable.
            return SingleWorkspace.Commit();
        }

        #region method overrides
        /// <summary>
        /// Each call creates a new validator that holds this manager.
        /// </summary>
        protected override IBaseDataValidator<IRecordActionLog> GetDataValidator() {
            return new RecordActionLogValidator(this);
        }
        #endregion

    }

}
