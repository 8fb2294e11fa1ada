using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface IApplicantTypeLinkDto : ICommonDataTransferObject
    {
        int TableId { get; set; }
        int RecordId { get; set; }
        int TypeListItemId { get; set; }
    }
}
