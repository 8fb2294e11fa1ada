using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IMetaTableUpdate : ICommonBusinessObject
    {
            DramevioTableId TableId { get; set; }
        int? UserId { get; set; }
        DateTime LastUpdateDateTime { get; set; }
        int? SystemType { get; set; }
}
}
