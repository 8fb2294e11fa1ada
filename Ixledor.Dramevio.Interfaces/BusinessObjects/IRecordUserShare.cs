using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IRecordUserShare : ICommonBusinessObject
    {
            DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
        int UserId { get; set; }
        UserPermissionLevel AccessLevel { get; set; }
        string Notes { get; set; }
        RecordUserShareSystemType ShareSystemType { get; set; }
        int ShareListItemId { get; set; }
}
}
