using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.AliasNames.DataAccessObjects;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// The reminder manager class.
    /// </summary>
    public class ReminderManager : BaseBusinessObjectManager<IReminder, Reminder, IReminderSelectDto, IReminderDto>, IReminderManager
    {
        #region Dependencies or Properties

        /// <summary>
        /// Holds the typed DAO for reminder queries, for the date update and for the bulk flag
        /// update.
        /// </summary>
        private readonly IReminderDao _dao;

        #endregion

        #region Constructors / Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ReminderManager" /> class.
        /// </summary>
        /// <datecreated>2018-07-08</datecreated>
        public ReminderManager()
            : this(new ReminderDao(), new ReminderAdaptor())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReminderManager" /> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        /// <param name="managerOptionMode">The manager option mode.</param>
        /// <datecreated>2018-07-08</datecreated>
        public ReminderManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new ReminderDao(dataProxy), new ReminderAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReminderManager" /> class.
        /// </summary>
        /// <param name="userProxy">User proxy.</param>
        /// <param name="dataProxy">The data proxy.</param>
        /// <param name="managerOptionMode">The manager option mode.</param>
        /// <datecreated>2018-07-08</datecreated>
        public ReminderManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new ReminderDao(dataProxy), new ReminderAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReminderManager" /> class.
        /// </summary>
        /// <param name="dao">The data access object to run the queries.</param>
        /// <param name="adaptor">The actual adaptor only required when the manager is constructed with a Select only mode.</param>
        /// <param name="managerOptionMode">The options mode.</param>
        /// <param name="userProxy">The user proxy containing users associated with CRUD opertions.</param>
        /// <datecreated>2018-07-08</datecreated>
        public ReminderManager(IReminderDao dao, ICommonWorkspaceAdaptor<IReminder, IReminderSelectDto, IReminderDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Ties this manager to the Reminder table id. Only the DAO-based constructor sets it,
            // and all other constructors chain into it.
            TableId = (int)DramevioTableId.Reminder;
        }

        #endregion

        /// <summary>
        /// Select first record
        /// </summary>
        /// <param name="id">id</param>
        /// <datecreated>2018-07-09</datecreated>
        public IReminder SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Select dao
        /// </summary>
        /// <param name="userId">user id</param>
        /// <param name="tableId">table id</param>
        /// <param name="recordId">record id</param>
        /// <param name="fromDateTime">from date time</param>
        /// <param name="includeViewed">include viewed</param>
        /// <param name="includeDismissed">include dismissed</param>
        /// <datecreated>2018-07-09</datecreated>
        public ICollection<IReminder> Select(int? userId, int? tableId, int? recordId, DateTime? fromDateTime, bool includeViewed = false, bool includeDismissed = false)
        {
            // By default viewed and dismissed reminders are excluded. The caller must set the
            // flags to include them. The result replaces what was held, with no merge.
            return RunToListAdaptor(() => _dao.Select(userId, tableId, recordId, fromDateTime, includeViewed, includeDismissed), false);
        }

        /// <summary>
        /// Update DateTime.
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="reminderDateTime">reminder date time</param>
        /// <param name="revertDismiss">revert dismiss</param>
        /// <datecreated>2018-07-09</datecreated>
        public bool UpdateDateTime(int id, DateTime reminderDateTime, bool revertDismiss)
        {
            // Goes straight to the DAO and bypasses the workspace and the validator. The two null
            // arguments leave those DAO parameters unset.
            return _dao.UpdateDateTime(id, reminderDateTime, null, null, revertDismiss);
        }

        /// <summary>
        /// Adds the new reminder.
        /// </summary>
        /// <param name="reminder">The reminder.</param>
        /// <datecreated>2018-07-09</datecreated>
        public bool AddNewReminder(IReminder reminder)
        {
            IWorkspace<IReminder> workspace = CreateWorkSpaceForInsert(reminder);
            bool success = workspace.Commit(true);
            if (success)
            {
                // The id is copied back only when the commit succeeds. After a failure the
                // caller's reminder keeps its old id.
                reminder.Id = workspace.Item.Id;
            }
            return success;
        }

        /// <summary>
        /// Upsert the reminder. if the reminder is not existing in DB, it would insert a new one to DB, otherwise it would update the existing one.
        /// </summary>
        /// <date created>2023-12-18</date>
        public bool UpsertReminder(int id, DramevioTableId tableId, int recordId, int userId, ReminderOption reminderOption, DateTime reminderDateTime, ReminderType reminderType, string details, out int? reminderId)
        {
			Reminder reminder = new Reminder
			{
				Id = id,
				TableId = tableId,
				RecordId = recordId,
				UserId = userId,
				ReminderOption = reminderOption,
				ReminderDateTime = reminderDateTime,
				ReminderType = reminderType,
				Details = details
			};
			// Setting a future time makes the reminder active again. A past or present time leaves
			// IsDismissed at its default on the new object.
			if (reminder.ReminderDateTime > DateTime.Now)
            {
                reminder.IsDismissed = false;
            }
            // Id 0 marks a reminder that does not exist yet. Any other id is treated as an
            // existing row and is modified.
            if (id == 0)
            {
                bool createSuccess = AddNewReminder(reminder);
                // On insert, the out id is the database id when the commit succeeds. If it fails,
                // the id is whatever AddNewReminder left, which is still 0.
                reminderId = reminder.Id;
                return createSuccess;
            }
            else
            {
                // On update, the out id echoes the input even when the commit fails.
                reminderId = id;
                IWorkspace<IReminder> workspace = CreateWorkSpaceForModification(reminder);
                return workspace.Commit(true);
            }
        }

        /// <summary>
        /// Gets the reminder items.
        /// </summary>
        /// <datecreated>2018-07-09</datecreated>
        public IEnumerable<IReminder> GetReminderItems()
        {
            // Newest first by ReminderDateTime. It returns a snapshot list, so later changes to
            // Items do not affect it.
            return Items.OrderByDescending(item => item.ReminderDateTime).ToList();
        }

        /// <summary>
        /// Update the IsViewed or IsDismissed flag for a reminder
        /// </summary>
        /// <date created>2023-12-29</date>
        public int BulkUpdate(IList<int> idList, bool? isViewed, bool? isDismissed)
        {
            // Ids are sent as one comma-separated string, for example 3, 7 and 8 as a single
            // argument. A null flag is passed through to the DAO, and the DAO decides whether null
            // means "leave unchanged". The return value is the DAO's int result.
            string commaSeparatedIds = ListHelper.ConvertIntListToCommaString(idList);
            return _dao.BulkUpdate(commaSeparatedIds, isViewed, isDismissed);
        }

        /// <summary>
        /// Gets the relevant data validator for this business object manager instance.
        /// </summary>
        /// <datecreated>2018-07-09</datecreated>
        protected override IBaseDataValidator<IReminder> GetDataValidator()
        {
            return new ReminderValidator(this);
        }

    }
}
