using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordLinkSelectDto : ICommonDataTransferObject
    {
            byte RecordType { get; set; }
        int LinkedTableId { get; set; }
        int LinkedRecordId { get; set; }
        int TargetTableId { get; set; }
        int TargetRecordId { get; set; }
        string Notes { get; set; }
        bool IsPrimary { get; set; }
        string LinkedPersonTitle { get; set; }
        string LinkedPersonFirstName { get; set; }
        string LinkedPersonMiddleName { get; set; }
        string LinkedPersonLastName { get; set; }
        string EmailAddress { get; set; }
        string TelephoneNumber { get; set; }
        string JobTitle { get; set; }
        string CompanyName { get; set; }
}
}
