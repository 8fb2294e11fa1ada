/*
 * Company statistics that add job counts by type and totals for placement, perm and rebate values
 * to the base record statistics.
 */
using System;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    [Serializable]
    public class CompanyRecordStatistics : BaseMainRecordStatistics, ICompanyRecordStatistics
    {
        public int JobPermanentCount { get; set; }
        public int JobContractCount { get; set; }
        public int JobTemporaryCount { get; set; }
        public int JobLostCount { get; set; }
        public decimal TotalTempPlacementValue { get; set; }
        public decimal TotalPastTempPlacementValue { get; set; }
        public decimal TotalPermValue { get; set; }
        public decimal TotalRebateValue { get; set; }

        public decimal TotalFutureTempPlacementValue
        {
            // Derived on each read: a 10,000 total less 6,500 past gives 3,500. The result is
            // negative if the past value exceeds the total.
            get { return TotalTempPlacementValue - TotalPastTempPlacementValue; }
        }
    }
}
