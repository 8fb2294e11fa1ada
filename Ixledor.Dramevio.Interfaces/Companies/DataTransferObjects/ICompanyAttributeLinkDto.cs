using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICompanyAttributeLinkDto : ICommonDataTransferObject
    {
        int CompanyAttributeId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
    }
}
