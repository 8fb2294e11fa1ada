using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.RecordPosting.DataTransferObjects
{
    public interface IRecordPostingConfigurationDto : ICommonDataTransferObject
    {
            string Name { get; set; }
        string Url { get; set; }
        bool IsAvailableForApplicant { get; set; }
        bool IsAvailableForCompany { get; set; }
        bool IsAvailableForContact { get; set; }
        bool IsAvailableForJob { get; set; }
        bool IsAvailableForPlacement { get; set; }
        bool EnableMultiRecordPosting { get; set; }
        byte Format { get; set; }
}
}
