using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IRetainedJobFee : ICommonBusinessObject, IBusinessObjectXElementRow
    {
            DateTime? InvoicedDate { get; set; }
        decimal? AmountPaid { get; set; }
        /// <summary>
        /// A fee is confirmed once it has a confirmed date.
        /// </summary>
        bool IsConfirmed { get; }
        decimal? AmountConfirmed { get; set; }
        decimal Value { get; set; }
        DramevioValuePercentageType ValueType { get; set; }
        int JobId { get; set; }
        int StageListItemId { get; set; }
        int StageOrderNumber { get; set; }
        string Notes { get; set; }
        DateTime? InvoiceCheckDate { get; set; }
        DateTime? ConfirmedDate { get; set; }
        int RecordType { get; set; }
        string StageListItemName { get; set; }
        decimal PlacementTotalChargeValue { get; set; }
}
}
