using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IUserGroupDataLink : ICommonBusinessObject
    {
            int UserGroupId { get; set; }
        DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
}
}
