using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IRebateStage : ICommonBusinessObject, IBusinessObjectXElementRow
    {
            /// <summary>
        /// The type of work this rebate is for
        /// </summary>
        WorkType WorkType { get; set; }
        /// <summary>
        /// The type of the main table that this rebate is for
        /// </summary>
        DramevioTableId TableId { get; set; }
        /// <summary>
        /// The record id of the record in the main table that this rebate is for
        /// </summary>
        int RecordId { get; set; }
        /// <summary>
        /// Value of the rebate
        /// </summary>
        decimal RebateValue { get; set; }
        /// <summary>
        /// Value type of the RebateValue (Currency, Percentage)
        /// </summary>
        DramevioValuePercentageType RebateValueType { get; set; }
        /// <summary>
        /// The value of the rebate time factor
        /// </summary>
        int RebateIncrement { get; set; }
        RebateIncrementType RebateIncrementType { get; set; }
        /// <summary>
        /// Defaults to today. Both ends are inclusive. A stage without dates is never current,
        /// since comparisons against null are false.
        /// </summary>
        bool IsCurrent(DateTime? atDate = null);
        DateTime? EndDate { get; }
}
}
