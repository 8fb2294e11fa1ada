/*
 * Reads and writes change tracking log records. The constructors chain into the DAO-and-adaptor
 * constructor, which hands both to the base manager, keeps the DAO for queries and sets the table
 * id. Reads go straight to the DAO through the base adaptor helpers. AddLog instead uses the base
 * workspace mechanism: it opens an insert workspace, fills its item and commits it within the same
 * call, so each successful call stores one log entry.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class ChangeTrackingLogManager : BaseBusinessObjectManager<IChangeTrackingLog, ChangeTrackingLog, IChangeTrackingLogSelectDto, IChangeTrackingLogDto>, IChangeTrackingLogManager
    {
        #region Members

        private IChangeTrackingLogDao _dao;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds a default DAO and adaptor, with no data proxy, option mode or user proxy.
        /// </summary>
        public ChangeTrackingLogManager()
            : this(new ChangeTrackingLogDao(), new ChangeTrackingLogAdaptor())
        {
        }

        public ChangeTrackingLogManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new ChangeTrackingLogDao(dataProxy), new ChangeTrackingLogAdaptor(), managerOptionMode)
        {
        }

        public ChangeTrackingLogManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new ChangeTrackingLogDao(dataProxy), new ChangeTrackingLogAdaptor(), managerOptionMode, userProxy)
        {
        }

        public ChangeTrackingLogManager(IChangeTrackingLogDao dao, ICommonWorkspaceAdaptor<IChangeTrackingLog, IChangeTrackingLogSelectDto, IChangeTrackingLogDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // Kept as the specific DAO type so SelectFirst and Select can call its own query
            // methods.
            _dao = dao;
            // Tags the manager with the change tracking log table id, converted from the enum to
            // int.
            TableId = (int)DramevioTableId.ChangeTrackingLogs;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Selects a IChangeTrackingLog according to given id
        /// </summary>
        /// <param name="id">Id of IChangeTrackingLog</param>
        /// <returns>IChangeTrackingLog</returns>
        public IChangeTrackingLog SelectFirst(int id)
        {
            // The DAO call is passed as a delegate, so the base helper runs it and converts its
            // result through the adaptor.
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Selects all change tracking logs in the specified filter
        /// </summary>
        public ICollection<IChangeTrackingLog> Select(int userId, DramevioTableId tableId, int recordId, int changeType, DateTime createdFromDate, DateTime createdToDate)
        {
            // All six filter values go to the DAO together. Only tableId is converted, from the
            // enum to int; the dates and the other ids pass through unchanged.
            return RunToListAdaptor(() => _dao.Select(userId, (int)tableId, recordId, changeType, createdFromDate, createdToDate), false);
        }

        /// <summary>
        /// Adds a new log
        /// </summary>
        public bool AddLog(DramevioTableId tableId, int recordId, ChangeTrackingLogChangeType changeType, int? originalRecordId, int? newRecordId, string originalValue, string newValue, string sourceComputerName)
        {
            // The insert workspace is opened with no item passed in, and the values below are then
            // written onto the workspace's own item.
            var addLogWorkspace = CreateWorkSpaceForInsert(null);

            // These values set the table, the record, the change type, and the before and after
            // ids and values of the logged change.
            addLogWorkspace.Item.RecordId = recordId;
            addLogWorkspace.Item.TableId = tableId;
            addLogWorkspace.Item.ChangeType = changeType;
            addLogWorkspace.Item.OriginalRecordId = originalRecordId;
            addLogWorkspace.Item.NewRecordId = newRecordId;
            addLogWorkspace.Item.OriginalValue = originalValue;
            addLogWorkspace.Item.NewValue = newValue;

            // The commit happens here rather than being left to the caller, and its boolean result
            // is returned unchanged.
            return addLogWorkspace.Commit(true);
        }
        #endregion

        #region Validators

        protected override IBaseDataValidator<IChangeTrackingLog> GetDataValidator()
        {
            // Override that supplies the validator, built with this manager as its context.
            return new ChangeTrackingLogValidator(this);
        }

        #endregion
    }
}
