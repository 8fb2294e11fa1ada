using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Enums;

namespace Ixledor.Dramevio.Interfaces.RecordPosting.BusinessObjects
{
    public interface IRecordPostingConfiguration : ICommonBusinessObject
    {
            string Name { get; set; }
        string Url { get; set; }
        RecordPostingFormat Format { get; set; }
        bool IsAvailableForApplicant { get; set; }
        bool IsAvailableForCompany { get; set; }
        bool IsAvailableForContact { get; set; }
        bool IsAvailableForJob { get; set; }
        bool IsAvailableForPlacement { get; set; }
        bool EnableMultiRecordPosting { get; set; }
}
}
