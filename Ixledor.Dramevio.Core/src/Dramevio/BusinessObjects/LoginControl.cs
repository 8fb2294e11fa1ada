/*
 * Evaluates one login access rule for a user against a moment, a machine name and an IP address.
 * LoginState picks the clock, then requires the machine, IP address, date range, weekday flag and
 * time window to match before it returns LoginAction. OccursOnDate is shared by LoginState and
 * NextStartTime, so changing the date or weekday test changes both.
 */
namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Common.Lib.Helpers;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;
    using System;

    public class LoginControl : CommonBusinessObject, ILoginControl
    {
        public int UserId { get; set; }

        public LoginControlActionType LoginAction { get; set; }

        public LoginControlAccessOptionType LoginOption { get; set; }

        public bool LoginMonday { get; set; }

        public bool LoginTuesday { get; set; }

        public bool LoginWednesday { get; set; }

        public bool LoginThursday { get; set; }

        public bool LoginFriday { get; set; }

        public bool LoginSaturday { get; set; }

        public bool LoginSunday { get; set; }

        public bool IsAllday { get; set; }

        public TimeSpan? StartTime { get; set; }

        public TimeSpan? EndTime { get; set; }

        public LoginControlTimeOptionType TimeOption { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string IpAddress { get; set; }

        public string MachineName { get; set; }

        public string UserFirstName { get; set; }

        public string UserLastName { get; set; }

        public string UserFullName => PersonNameHelper.FullName(this.UserFirstName, this.UserLastName);

        /// <summary>
        /// With no weekday flag set, OccursOnDate fails for every date, so the rule never applies.
        /// </summary>
        public bool HasDaysSelected => this.LoginMonday || this.LoginTuesday || this.LoginWednesday || this.LoginThursday || this.LoginFriday || this.LoginSaturday || this.LoginSunday;

        /// <summary>
        /// OccursAtTime ignores the times when IsAllday is set; otherwise both times must be
        /// present, though their order is not checked.
        /// </summary>
        public bool HasValidTimeRange
        {
            get
            {
                if (!this.IsAllday)
                    return this.StartTime.HasValue && this.EndTime.HasValue;

                return true;
            }
        }

        /// <summary>
        /// TimeOption chooses the clock. User uses this process's local DateTime.Now, and any other
        /// option uses the serverTime passed in. The rule's LoginAction is returned only when the
        /// machine name, IP address, date and time all match; otherwise the result is None.
        /// </summary>
        public LoginControlActionType LoginState(DateTime serverTime, string machineName, string ipAddress)
        {
            var fieldModifiedDateTime = this.TimeOption == LoginControlTimeOptionType.User ? DateTime.Now : serverTime;
            var occursAtTime = this.OccursAtTime(fieldModifiedDateTime);
            return !this.MatchesMachineName(machineName) || !this.MatchesIpAddress(ipAddress) || !this.OccursOnDate(fieldModifiedDateTime) || !occursAtTime
                ? LoginControlActionType.None
                : this.LoginAction;
        }

        /// <summary>
        /// The date bounds are inclusive but compare the full DateTime, so if EndDate holds
        /// midnight, any later time on that day counts as after it and fails.
        /// </summary>
        public bool OccursOnDate(DateTime date)
        {
            if ((this.StartDate.HasValue && date < this.StartDate.GetValueOrDefault()) || (this.EndDate.HasValue && date > this.EndDate.GetValueOrDefault()))
                return false;

            switch (date.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    return this.LoginSunday;
                case DayOfWeek.Monday:
                    return this.LoginMonday;
                case DayOfWeek.Tuesday:
                    return this.LoginTuesday;
                case DayOfWeek.Wednesday:
                    return this.LoginWednesday;
                case DayOfWeek.Thursday:
                    return this.LoginThursday;
                case DayOfWeek.Friday:
                    return this.LoginFriday;
                case DayOfWeek.Saturday:
                    return this.LoginSaturday;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Tries startDateTime and the next six days, returning the first day OccursOnDate accepts
        /// plus StartTime (midnight if null). It returns DateTime.MaxValue when the rule has ended
        /// or no day matches. Example: Mondays only, StartTime 08:00, called on a Saturday:
        /// Saturday and Sunday fail, so the result is Monday 08:00.
        /// </summary>
        public DateTime NextStartTime(DateTime startDateTime)
        {
            if (this.EndDate.HasValue && this.EndDate.GetValueOrDefault() < startDateTime)
                return DateTime.MaxValue;

            for (var index = 1; index <= 7; ++index)
            {
                if (this.OccursOnDate(startDateTime))
                    return startDateTime.Date + this.StartTime.GetValueOrDefault();

                startDateTime = startDateTime.AddDays(1);
            }

            return DateTime.MaxValue;
        }

        /// <summary>
        /// Both bounds are inclusive on time of day, and a missing bound is open. A window such as
        /// 22:00 to 06:00 never matches, since no time is both at least 22:00 and at most 06:00.
        /// </summary>
        private bool OccursAtTime(DateTime dateTime)
        {
            if (this.IsAllday)
                return true;

            if (this.StartTime.HasValue && dateTime.TimeOfDay < this.StartTime.GetValueOrDefault())
                return false;

            if (this.EndTime.HasValue)
                return dateTime.TimeOfDay <= this.EndTime.GetValueOrDefault();

            return true;
        }

        private bool MatchesMachineName(string machineName)
        {
            // An empty machine name on the rule matches any caller; otherwise the comparison
            // ignores case using the current culture.
            return string.IsNullOrEmpty(this.MachineName) || this.MachineName.Equals(machineName, StringComparison.CurrentCultureIgnoreCase);
        }

        private bool MatchesIpAddress(string ipAddress)
        {
            // Either side being empty counts as a match, so a caller that passes no IP address
            // passes this check whatever the rule's IpAddress is.
            return string.IsNullOrEmpty(ipAddress) || string.IsNullOrEmpty(this.IpAddress) || this.IpAddress.Equals(ipAddress, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
