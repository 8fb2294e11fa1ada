/*
 * Holds one rebate stage tied to a table and record key: a work type, an optional start date, a
 * decimal rebate value with its byte type code, and an increment count with its byte type code.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class RebateStageDto : CommonDataTransferObject, IRebateStageDto
    {
        public byte WorkType { get; set; }

        public DateTime? StartDate { get; set; }

        public int TableId { get; set; }

        public int RecordId { get; set; }

        public decimal RebateValue { get; set; }

        public byte RebateValueType { get; set; }

        public int RebateIncrement { get; set; }

        public byte RebateIncrementType { get; set; }
    }
}
