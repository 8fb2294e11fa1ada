using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface ILoginControl : ICommonBusinessObject
    {
            LoginControlActionType LoginAction { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        int UserId { get; set; }
        /// <summary>
        /// A rule that is not all-day needs both a start and an end time. All-day rules pass even
        /// when both are null.
        /// </summary>
        bool HasValidTimeRange { get; }
        /// <summary>
        /// True when at least one weekday flag is set. A rule with no days set never matches in
        /// OccursOnDate.
        /// </summary>
        bool HasDaysSelected { get; }
        LoginControlAccessOptionType LoginOption { get; set; }
        bool LoginMonday { get; set; }
        bool LoginTuesday { get; set; }
        bool LoginWednesday { get; set; }
        bool LoginThursday { get; set; }
        bool LoginFriday { get; set; }
        bool LoginSaturday { get; set; }
        bool LoginSunday { get; set; }
        bool IsAllday { get; set; }
        TimeSpan? StartTime { get; set; }
        TimeSpan? EndTime { get; set; }
        LoginControlTimeOptionType TimeOption { get; set; }
        string IpAddress { get; set; }
        string MachineName { get; set; }
        /// <summary>
        /// TimeOption chooses the clock. User uses this process's local DateTime.Now, and any other
        /// option uses the serverTime passed in. The rule's LoginAction is returned only when none
        /// of the four checks applies; otherwise the result is None.
        /// </summary>
        LoginControlActionType LoginState(DateTime serverTime, string machineName, string ipAddress);
        /// <summary>
        /// The date range is inclusive and a null bound is open. The full DateTime is compared, so
        /// an EndDate at midnight excludes any later time on that day.
        /// </summary>
        bool OccursOnDate(DateTime date);
        /// <summary>
        /// Returns DateTime.MaxValue when EndDate is before the given moment or no matching day is
        /// found. A null StartTime counts as midnight.
        /// </summary>
        DateTime NextStartTime(DateTime startDateTime);
}
}
