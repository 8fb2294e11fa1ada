using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Accounting;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IAccountingEntity : ICommonBusinessObject
    {
            string Name { get; set; }
        /// <summary>
        /// One period spans TimesheetPeriodUnitCount of this unit.
        /// </summary>
        TimesheetPeriodUnit TimesheetPeriodUnit { get; set; }
        int TimesheetPeriodUnitCount { get; set; }
        DateTime FirstTimesheetProcessingStartDate { get; set; }
        /// <summary>
        /// Null leaves the setting unset, which is distinct from zero days.
        /// </summary>
        int? LateTimesheetReminderDays { get; set; }
        int? TimesheetsDueByDays { get; set; }
        bool IsTimesheetReferenceRequired { get; set; }
        TimesheetEntryType TimesheetEntryType { get; set; }
        bool IsJobEnabledForTimesheetsAndExpenses { get; set; }
        NewOutOfRangeTimesheetOption NewOutOfRangeTimesheetOption { get; set; }
}
}
