using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IAddressLink : ICommonBusinessObject, IBusinessObjectXElementRow
    {
            int AddressId { get; set; }
        DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        bool IsPrimary { get; set; }
        bool IsInvoicing { get; set; }
        string Name { get; set; }
        string Location { get; set; }
        AddressType AddressType { get; set; }
}
}
