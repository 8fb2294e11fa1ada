using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IRecordLink : ICommonBusinessObject, IBusinessObjectXElementRow
    {
            RecordLinkRecordType RecordType { get; set; }
        DramevioTableId LinkedTableId { get; set; }
        int LinkedRecordId { get; set; }
        DramevioTableId TargetTableId { get; set; }
        int TargetRecordId { get; set; }
        string Notes { get; set; }
        bool IsPrimary { get; set; }
        string LinkedPersonFirstName { get; set; }
        string LinkedPersonLastName { get; set; }
        string EmailAddress { get; set; }
}
}
