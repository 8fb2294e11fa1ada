/*
 * Plain data carrier built on CommonDataTransferObject. It holds an accounting entity's name and
 * its timesheet and expense settings, and has no logic of its own.
 */
using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class AccountingEntityDto : CommonDataTransferObject, IAccountingEntityDto
    {
        public string Name { get; set; }

        public int TimesheetPeriodUnit { get; set; }

        public int TimesheetPeriodUnitCount { get; set; }

        public DateTime FirstTimesheetProcessingStartDate { get; set; }

        /// <summary>
        /// These day counts are nullable, so having no value stays distinct from zero days.
        /// </summary>
        public int? LateTimesheetReminderDays { get; set; }

        public int? TimesheetsDueByDays { get; set; }

        public bool IsTimesheetReferenceRequired { get; set; }

        public byte TimesheetEntryType { get; set; }

        public bool IsJobEnabledForTimesheetsAndExpenses { get; set; }

        public byte NewOutOfRangeTimesheetOption { get; set; }
    }
}
