using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Accounting;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>
	/// An accounting entity: how its timesheet periods run, when reminders go out and how entries
	/// are made.
	/// </summary>
	public class AccountingEntity : CommonBusinessObject, IAccountingEntity
	{
		public string Name { get; set; }

		/// <summary>
		/// One period spans TimesheetPeriodUnitCount of this unit.
		/// </summary>
		public TimesheetPeriodUnit TimesheetPeriodUnit { get; set; }

		public int TimesheetPeriodUnitCount { get; set; }

		public DateTime FirstTimesheetProcessingStartDate { get; set; }

		/// <summary>
		/// Null leaves the setting unset, which is distinct from zero days.
		/// </summary>
		public int? LateTimesheetReminderDays { get; set; }

		public int? TimesheetsDueByDays { get; set; }

		public bool IsTimesheetReferenceRequired { get; set; }

		public TimesheetEntryType TimesheetEntryType { get; set; }

		public bool IsJobEnabledForTimesheetsAndExpenses { get; set; }

		public NewOutOfRangeTimesheetOption NewOutOfRangeTimesheetOption { get; set; }

		/// <summary>
		/// Read from the select result only: whether timesheets or expenses exist for the entity.
		/// </summary>
		public bool HasTimesheets { get; set; }

		public bool HasExpenses { get; set; }
	}
}
