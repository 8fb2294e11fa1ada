using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects
{
    public interface IWorkShift : ICommonBusinessObject
    {
        DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
    }
}
