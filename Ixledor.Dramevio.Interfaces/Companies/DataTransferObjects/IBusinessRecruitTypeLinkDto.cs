using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface IBusinessRecruitTypeLinkDto : ICommonDataTransferObject
    {
        int TableId { get; set; }
        int RecordId { get; set; }
        int ApplicantTypeListItemId { get; set; }
    }
}
