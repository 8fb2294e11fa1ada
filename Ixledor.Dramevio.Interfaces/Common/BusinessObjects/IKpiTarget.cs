using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IKpiTarget : ICommonBusinessObject
    {
            /// <summary>
        /// User Account Id
        /// </summary>
        int UserId { get; set; }
        /// <summary>
        /// Type of KPI
        /// </summary>
        KpiTargetType KpiTargetType { get; set; }
        /// <summary>
        /// Target Value
        /// </summary>
        decimal TargetValue { get; set; }
        /// <summary>
        /// Number of weeks the target period should be
        /// </summary>
        int NumberOfWeeks { get; set; }
        /// <summary>
        /// Start Date of the Target Period
        /// </summary>
        DateTime StartDate { get; set; }
        /// <summary>
        /// End Date of the Target Period
        /// </summary>
        DateTime? EndDate { get; set; }
}
}
