using System.ComponentModel;

namespace Ixledor.Dramevio.Lib.Placements
{
    /// <summary>
    /// Values representing the different statuses that is used for timesheets and expenses.
    /// </summary>
    public enum TimesheetAndExpenseStatus
    {
        /// <summary>
        /// Undefined is -1, so zero stays free for None as a real stored status.
        /// </summary>
        [Description("Undefined")]
        Undefined = -1,

        [Description("None")]
        None = 0,

        /// <summary>
        /// Values 1 and 5 are not used; stored numbers must keep these exact values.
        /// </summary>
        [Description("Unapproved")]
        Unapproved = 2,

        [Description("Approved")]
        Approved = 3,

        [Description("Rejected")]
        Rejected = 4,

        /// <summary>
        /// Processed is 6, not 5; keep it at 6 because stored values depend on it.
        /// </summary>
        [Description("Processed")]
        Processed = 6,
    }
}
