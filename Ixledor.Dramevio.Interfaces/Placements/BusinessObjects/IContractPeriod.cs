using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Placements;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessObjects
{
    public interface IContractPeriod : ICommonBusinessObject
    {
            /// <summary>
        /// Gets or sets the contract period activities.
        /// </summary>
        /// <value>The contract period activities.</value>
        List<IContractPeriodActivity> ContractPeriodActivities { get; set; }
        /// <summary>
        /// Gets or sets the previous contract period id.
        /// </summary>
        /// <value>The previous contract period id.</value>
        int PreviousContractPeriodId { get; set; }
        /// <summary>
        /// Gets or sets the placement id.
        /// </summary>
        /// <value>The placement id.</value>
        int PlacementId { get; set; }
        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        /// <value>The start date.</value>
        DateTime? StartDate { get; set; }
        /// <summary>
        /// Gets or sets the end date.
        /// </summary>
        /// <value>The end date.</value>
        DateTime? EndDate { get; set; }
        /// <summary>
        /// Gets or sets the reason list item id.
        /// </summary>
        /// <value>The reason list item id.</value>
        int? ReasonListItemId { get; set; }
        /// <summary>
        /// Gets or sets the contract option.
        /// </summary>
        /// <value>The contract option.</value>
        ContractPeriodContractOption ContractOption { get; set; }
        /// <summary>
        /// Gets or sets the notes.
        /// </summary>
        /// <value>The notes.</value>
        string Notes { get; set; }
        /// <summary>
        /// Gets the actual end date.
        /// </summary>
        /// <value>The actual end date.</value>
        DateTime ActualEndDate { get; }
        /// <summary>
        /// Gets the actual start date.
        /// </summary>
        /// <value>The actual start date.</value>
        DateTime ActualStartDate { get; }
        /// <summary>
        /// Gets or sets the placement start date.
        /// </summary>
        /// <value>The placement start date.</value>
        DateTime? PlacementStartDate { get; set; }
        /// <summary>
        /// Gets or sets the placement end date.
        /// </summary>
        /// <value>The placement end date.</value>
        DateTime? PlacementEndDate { get; set; }
}
}
