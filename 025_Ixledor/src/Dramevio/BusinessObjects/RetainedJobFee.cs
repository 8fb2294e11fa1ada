using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// One stage of a retained job's fee: a percentage of the placement charge or a fixed value,
    /// with its invoice and confirmation; company, stage name and charge come from the select row.
    /// </summary>
    public class RetainedJobFee : CommonBusinessObject, IRetainedJobFee
    {
        public int RecordType { get; set; }
        public int JobId { get; set; }
        public int StageListItemId { get; set; }
        public decimal Value { get; set; }
        public DramevioValuePercentageType ValueType { get; set; }
        public decimal? AmountPaid { get; set; }
        public decimal? AmountConfirmed { get; set; }
        public DateTime? InvoiceCheckDate { get; set; }
        public DateTime? InvoicedDate { get; set; }
        public string Notes { get; set; }
        public int StageOrderNumber { get; set; }
        public DateTime? ConfirmedDate { get; set; }
        public string CompanyName { get; set; }
        public string StageListItemName { get; set; }
        public decimal PlacementTotalChargeValue { get; set; }

        /// <summary>
        /// A fee is confirmed once it has a confirmed date.
        /// </summary>
        public bool IsConfirmed => ConfirmedDate.HasValue;
    }
}
