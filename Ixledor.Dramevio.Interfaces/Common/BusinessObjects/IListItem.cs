using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IListItem : ICommonBusinessObject
    {
            bool IsDefault { get; set; }
        DramevioListItemRecordType RecordType { get; set; }
        int? SystemType { get; set; }
        int? IntegerData { get; set; }
        string StringData { get; set; }
        int? Colour { get; set; }
        int? ParentId { get; set; }
        string Name { get; set; }
        int DisplayOrder { get; set; }
        string Comment { get; set; }
        bool IsAssignable { get; set; }
}
}
