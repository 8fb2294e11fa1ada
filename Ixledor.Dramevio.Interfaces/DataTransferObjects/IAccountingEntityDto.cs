using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IAccountingEntityDto : ICommonDataTransferObject
    {
            string Name { get; set; }
        /// <summary>
        /// One period spans TimesheetPeriodUnitCount of this unit.
        /// </summary>
        int TimesheetPeriodUnit { get; set; }
        int TimesheetPeriodUnitCount { get; set; }
        DateTime FirstTimesheetProcessingStartDate { get; set; }
        /// <summary>
        /// Null leaves the setting unset, which is distinct from zero days.
        /// </summary>
        int? LateTimesheetReminderDays { get; set; }
        int? TimesheetsDueByDays { get; set; }
        bool IsTimesheetReferenceRequired { get; set; }
        byte TimesheetEntryType { get; set; }
        bool IsJobEnabledForTimesheetsAndExpenses { get; set; }
        byte NewOutOfRangeTimesheetOption { get; set; }
}
}
