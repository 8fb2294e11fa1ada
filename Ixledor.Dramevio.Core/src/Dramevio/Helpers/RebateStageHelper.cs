using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Helpers
{
    public static class RebateStageHelper
    {
        /// <summary>
        /// The day an increment counted from startDate ends on: a start of 1 January with 2 weeks
        /// gives 15 January, the first day after the period.
        /// </summary>
        public static DateTime RebateEndDate(DateTime startDate, RebateIncrementType incrementType, int increment)
        {
            switch (incrementType)
            {
                case RebateIncrementType.Weeks:
                    return startDate.AddDays(increment * 7);
                case RebateIncrementType.Months:
                    return startDate.AddMonths(increment);
                case RebateIncrementType.Years:
                    return startDate.AddYears(increment);
                default:
                    return startDate.AddDays(increment);
            }
        }

        /// <summary>
        /// A placement is in rebate today when one of its stages (RecordId is the placement id) has
        /// not ended yet: today falls from the start date up to the day before the stage's end.
        /// </summary>
        public static bool IsInRebate(int placementId, DateTime placementStartDate, IEnumerable<IRebateStage> rebateStages)
        {
            var today = DateTime.Today;
            return today >= placementStartDate && (rebateStages ?? Enumerable.Empty<IRebateStage>())
                .Where(stage => stage.RecordId == placementId)
                .Any(stage => today < RebateEndDate(placementStartDate, stage.RebateIncrementType, stage.RebateIncrement));
        }
    }
}
