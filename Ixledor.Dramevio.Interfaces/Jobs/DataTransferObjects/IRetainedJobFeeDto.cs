using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IRetainedJobFeeDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Fee stage of a retained job. StageOrderNumber fixes the order in which stages are
        /// listed.
        /// </summary>
        int RecordType { get; set; }
        int JobId { get; set; }
        int StageListItemId { get; set; }
        /// <summary>
        /// How Value is read depends on ValueType.
        /// </summary>
        decimal Value { get; set; }
        byte ValueType { get; set; }
        /// <summary>
        /// Null means nothing has been recorded yet, not a zero amount.
        /// </summary>
        decimal? AmountPaid { get; set; }
        decimal? AmountConfirmed { get; set; }
        DateTime? InvoiceCheckDate { get; set; }
        DateTime? InvoicedDate { get; set; }
        int StageOrderNumber { get; set; }
        string Notes { get; set; }
        DateTime? ConfirmedDate { get; set; }
}
}
