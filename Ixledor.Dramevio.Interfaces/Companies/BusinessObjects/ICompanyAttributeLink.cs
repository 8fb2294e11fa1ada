using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface ICompanyAttributeLink : ICommonBusinessObject
    {
        int CompanyAttributeId { get; set; }
        DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
    }
}
