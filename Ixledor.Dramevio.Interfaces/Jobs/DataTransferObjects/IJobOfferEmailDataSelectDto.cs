using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobOfferEmailDataSelectDto : ICommonDataTransferObject
    {
            string CompanyName { get; set; }
        string JobTitle { get; set; }
        string RecipientContactData { get; set; }
        string PersonData { get; set; }
        string DocumentData { get; set; }
}
}
