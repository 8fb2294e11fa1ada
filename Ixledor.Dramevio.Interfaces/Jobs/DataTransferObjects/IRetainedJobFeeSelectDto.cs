using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IRetainedJobFeeSelectDto : IRetainedJobFeeDto
    {
        /// <summary>
        /// Adds joined names and the placement charge for display.
        /// </summary>
        string CompanyName { get; set; }
        string StageListItemName { get; set; }
        /// <summary>
        /// Not nullable, so a row always carries a charge here.
        /// </summary>
        decimal PlacementCharge { get; set; }
}
}
