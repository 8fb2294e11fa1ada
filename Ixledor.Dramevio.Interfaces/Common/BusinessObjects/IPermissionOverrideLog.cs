using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IPermissionOverrideLog : ICommonBusinessObject
    {
            int OverrideUserId { get; set; }
        DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
        PermissionOverrideArea OverrideArea { get; set; }
        PersonSubmissionLevelRecordType? OverrideSubmissionLevel { get; set; }
        string ComputerName { get; set; }
        bool IsAgreed { get; set; }
        DateTime? AgreedDateTime { get; set; }
        int? IsAgreedByUserId { get; set; }
        string Notes { get; set; }
}
}
