using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordLinkSelectDto : ICommonDataTransferObject, IRecordLinkDto
    {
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
