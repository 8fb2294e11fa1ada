/*
 * Carries the stored fields of one activity within a contract period, built on
 * CommonDataTransferObject and exposed through IContractPeriodActivityDto.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class ContractPeriodActivityDto : CommonDataTransferObject, IContractPeriodActivityDto
    {
        public int ContractPeriodId { get; set; }

        public int RecipientTableId { get; set; }

        public int RecipientRecordId { get; set; }

        /// <summary>
        /// The sent, received and return-by times are nullable, so an activity can be stored with
        /// any of them still unset.
        /// </summary>
        public DateTime? SentDateTime { get; set; }

        public DateTime? ReceivedDateTime { get; set; }

        public DateTime? ReturnRequiredByDate { get; set; }

        public byte SendMethod { get; set; }

        public byte ReceiveMethod { get; set; }

        public string InstructionText { get; set; }

        public string Notes { get; set; }
    }
}
