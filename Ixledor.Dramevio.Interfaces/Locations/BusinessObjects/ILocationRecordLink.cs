using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Locations.BusinessObjects
{
    public interface ILocationRecordLink : ICommonBusinessObject, IBusinessObjectXElementRow
    {
        DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
    }
}
