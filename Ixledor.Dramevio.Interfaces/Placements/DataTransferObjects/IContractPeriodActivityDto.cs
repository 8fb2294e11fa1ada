using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IContractPeriodActivityDto : ICommonDataTransferObject
    {
            int ContractPeriodId { get; set; }
        /// <summary>
        /// Together with RecipientRecordId this identifies the recipient as a table and record
        /// pair, so the recipient can be any kind of record.
        /// </summary>
        int RecipientTableId { get; set; }
        int RecipientRecordId { get; set; }
        DateTime? SentDateTime { get; set; }
        DateTime? ReceivedDateTime { get; set; }
        DateTime? ReturnRequiredByDate { get; set; }
        byte SendMethod { get; set; }
        byte ReceiveMethod { get; set; }
        string InstructionText { get; set; }
        string Notes { get; set; }
}
}
