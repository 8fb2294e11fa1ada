using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Banking.BusinessObjects
{
    public interface IBankAccount
    {
        DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
    }
}
