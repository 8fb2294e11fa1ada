#region Directives

using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using Ixledor.Dramevio.Lib.Common;

#endregion

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    /// <summary>
    ///     Business object class implementing the <see cref="IUserTimesheetPreferences" /> interface.
    /// </summary>
    [DataContract]
    public class UserTimesheetPreferences : BaseUserPreferences, IUserTimesheetPreferences
    {
        #region Member variables

        /// <summary>
        /// No constructor sets this field, so a new instance starts at the enum's zero value. The
        /// pre-populate flag starts false.
        /// </summary>
        private TimesheetEntryType _timesheetEntryType;
        private bool _isTimesheetsPrePopulated;

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets the timesheet entry type.
        ///     <see cref="TimesheetEntryType" />
        /// </summary>
        [DataMember(Name = "TimesheetEntryType")]
        public TimesheetEntryType TimesheetEntryType
        {
            get => _timesheetEntryType;
            set
            {
                // An unchanged entry type returns early without calling OnChanged.
                if(_timesheetEntryType == value)
                {
                    return;
                }
                _timesheetEntryType = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether timesheets shown in the Submission Timesheets Tab should be provided with placeholder
        ///     timesheets. Defaulted to false.
        /// </summary>
        [DataMember(Name = "IsTimesheetsPrePopulated")]
        public bool IsTimesheetsPrePopulated
        {
            get => _isTimesheetsPrePopulated;
            set
            {
                if(_isTimesheetsPrePopulated == value)
                {
                    return;
                }
                _isTimesheetsPrePopulated = value;
                OnChanged();
            }
        }

        #endregion
    }
}
