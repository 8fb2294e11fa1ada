using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IRecordRetentionPolicy : ICommonBusinessObject
    {
            DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
        PersonConsentRecordSource PolicySource { get; set; }
        PersonConsentOption RetentionPolicy { get; set; }
        DateTime PolicyStartDate { get; set; }
        string Details { get; set; }
        int? DocumentId { get; set; }
}
}
