/*
 * Stores per-user, per-table history entries of the "last viewed" type and reports whether a
 * table's history has changed since this manager last looked. Select and SetData record the user
 * and table being watched. Select also remembers the latest loaded timestamp, shifted by the
 * time-zone difference given to SetData. HasBeenUpdated compares that remembered time with the
 * latest time the DAO reports. The check is skipped when this manager has just added its own
 * entry.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
	public class UserRecordHistoryManager : BaseBusinessObjectManager<IUserRecordHistory, UserRecordHistory,
        IUserRecordHistorySelectDto, IUserRecordHistoryDto>, IUserRecordHistoryManager
	{
        /// <summary>
        /// Offset added to the latest loaded timestamp. It stays null until SetData is called, and
        /// while it is null Select does not refresh the remembered time.
        /// </summary>
        private TimeSpan? _timeZoneDifference;
        private readonly IUserRecordHistoryDao _dao;
        private DramevioTableId HistoryTableId { get; set; }
        private int UserId { get; set; }
        /// <summary>
        /// Latest history time seen by the last Select, after the time-zone shift.
        /// </summary>
        private DateTime? _lastLocalSettingAuditedDateTime;
        /// <summary>
        /// Raised by a successful AddHistory and cleared by Select.
        /// </summary>
        private bool _isUpdated;

        #region Constructors
        public UserRecordHistoryManager()
            : this(new UserRecordHistoryDao(), new UserRecordHistoryAdaptor())
		{
            this._dao = (IUserRecordHistoryDao)base.Dao;
		}

        public UserRecordHistoryManager(IUserRecordHistoryDao dao, ICommonWorkspaceAdaptor<IUserRecordHistory,
            IUserRecordHistorySelectDto, IUserRecordHistoryDto> adapter = null,
            ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adapter, managerOptionMode, userProxy)
		{
			_dao = dao;

            TableId = (int)DramevioTableId.UserRecordHistory;
        }
        #endregion

        #region Public Methods
        public ICollection<IUserRecordHistory> Select(int userId, DramevioTableId tableId)
        {
            this.HistoryTableId = tableId;
            this.UserId = userId;

            var results = RunToListAdaptor(() => _dao.Select(userId, (int)tableId));

            if (_timeZoneDifference != null)
            {
                // GetLatestDateTime works over the loaded results. If it returns null, the
                // remembered time becomes null too.
                _lastLocalSettingAuditedDateTime = GetLatestDateTime()?.Add(_timeZoneDifference.Value);
            }

            _isUpdated = false;

            return results;
        }

        public DateTime? GetLastUpdatedDateTime(int userId, DramevioTableId tableId)
        {
            return _dao.GetLastUpdatedDateTime(userId, (int)tableId);
        }

        public void AddHistory(int userId, DramevioTableId tableId, int recordId)
        {
            // Builds an insert workspace for the viewing user, record and table, typed as a
            // last-viewed entry. _isUpdated is set only when the commit succeeds.
            var workspace = CreateWorkSpaceForInsert(null);

            workspace.Item.CreatedUserId = userId;
			workspace.Item.RecordId = recordId;
			workspace.Item.TableId = tableId;
			workspace.Item.UserRecordHistoryType = UserRecordHistoryType.LastViewedDateTime;

	        if (workspace.Commit(true))
	        {
		        _isUpdated = true;
	        }
        }

        /// <summary>
        /// Sets the watched user and table without loading anything, so HasBeenUpdated can query
        /// the DAO before any Select.
        /// </summary>
        public void SetData(TimeSpan timeZoneDifference, int userId, DramevioTableId tableId)
        {
            UserId = userId;
            HistoryTableId = tableId;
            _timeZoneDifference = timeZoneDifference;
        }
        #endregion

        public bool HasBeenUpdated
        {
            get
            {
                if (_isUpdated)
                {
                    return true;
                }
                // Without a user id or a defined table there is nothing to compare.
                if (UserId == 0 || HistoryTableId == DramevioTableId.NotDefined)
                {
                    return false;
                }

                var lastUpdatedTime = GetLastUpdatedDateTime(UserId, HistoryTableId);

                if (_lastLocalSettingAuditedDateTime == null && lastUpdatedTime == null)
                {
                    return false;
                }

                if (_lastLocalSettingAuditedDateTime != null && lastUpdatedTime != null)
                {
                    // Times within two seconds of each other count as unchanged. For example, a
                    // remembered time of 10:00:01 against a database time of 10:00:00 returns
                    // false, while 10:00:05 falls through to true. When exactly one of the two
                    // times is null, the result is also true.
                    if (_lastLocalSettingAuditedDateTime >= lastUpdatedTime.Value.AddSeconds(-2) &&
                        _lastLocalSettingAuditedDateTime <= lastUpdatedTime.Value.AddSeconds(2))
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        #region Protected Methods

        protected override IBaseDataValidator<IUserRecordHistory> GetDataValidator()
		{
			return new UserRecordHistoryValidator(this);
		}
		#endregion // Protected Methods
	}
}
