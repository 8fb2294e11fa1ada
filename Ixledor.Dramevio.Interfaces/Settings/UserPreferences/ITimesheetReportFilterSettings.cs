using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Settings.UserPreferences
{
    public interface ITimesheetReportFilterSettings : IBasePersistedCriteriaInputParameters
    {
            /// <summary>
        /// Dates are ignored by the serializer, so a saved filter never restores a fixed date
        /// window and each load starts these as null.
        /// </summary>
        DateTime? FromPeriodEndDate { get; set; }
        DateTime? ToPeriodEndDate { get; set; }
        DateTime? CreatedFromDate { get; set; }
        DateTime? CreatedToDate { get; set; }
        /// <summary>
        /// Nullable: null means no work-type restriction, while the constructor default narrows to
        /// placements.
        /// </summary>
        WorkType? WorkType { get; set; }
        TimesheetProcessedStatus ProcessedStatus { get; set; }
        DateTime? ProcessedFromDate { get; set; }
        DateTime? ProcessedToDate { get; set; }
        DateTime? TimesheetPeriodEndDate { get; set; }
        int? PlacementGroupId { get; set; }
        int? PlacementSearchId { get; set; }
        bool IncludeRates { get; set; }
        bool IncludeExpenses { get; set; }
        TimesheetPeriodFilterOption PeriodOption { get; set; }
        TimesheetAndExpenseStatus ApprovedStatus { get; set; }
        TimesheetExpenseRangeType RangeType { get; set; }
        List<int> FilledByUserIdList { get; set; }
        List<int> EmploymentTypeListItemIdList { get; set; }
        List<int> PlacementFilledByUserGroupIdList { get; set; }
        List<int> CreatedByUserIdList { get; set; }
        List<int> CreatedByUserGroupIdList { get; set; }
        List<int> StatusIdList { get; set; }
}
}
