using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.BusinessLogic
{
    public interface IReminderManager : IBaseBusinessObjectManager<IReminder>
    {
            bool DeleteItemById(int id);
        /// <summary>
        /// Update DateTime.
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="reminderDateTime">reminder date time</param>
        /// <param name="revertDismiss">revert dismiss</param>
        /// <datecreated>2018-07-09</datecreated>
        bool UpdateDateTime(int id, DateTime reminderDateTime, bool revertDismiss);
        /// <summary>
        /// Adds the new reminder.
        /// </summary>
        /// <param name="reminder">The reminder.</param>
        /// <datecreated>2018-07-09</datecreated>
        bool AddNewReminder(IReminder reminder);
        /// <summary>
        /// This is the id of the row that was committed via CommitSave or commitNonSave
        /// This field is primarily used by SubPanel form to reload a grid after the parent form is saved
        /// </summary>
        int LastCommittedId { get; }
}
}
