using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Placements;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessObjects
{
    public interface IContractPeriodActivity : ICommonBusinessObject
    {
            DateTime? SentDateTime { get; set; }
        DateTime? ReceivedDateTime { get; set; }
        int ContractPeriodId { get; set; }
        DramevioTableId RecipientTableId { get; set; }
        int RecipientRecordId { get; set; }
        DateTime? ReturnRequiredByDate { get; set; }
        ContractPeriodActivityTransportMethod SendMethod { get; set; }
        ContractPeriodActivityTransportMethod ReceiveMethod { get; set; }
        string InstructionText { get; set; }
        string Notes { get; set; }
}
}
