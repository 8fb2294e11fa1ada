/*
 * Describes one posting target: a name, a URL and a byte format code, flags for which record kinds
 * (applicant, company, contact, job, placement) it is offered for, and whether several records may
 * be posted at once.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.RecordPosting.DataTransferObjects;

    public class RecordPostingConfigurationDto : CommonDataTransferObject, IRecordPostingConfigurationDto
    {
        public string Name { get; set; }

        public string Url { get; set; }

        public byte Format { get; set; }

        public bool IsAvailableForApplicant { get; set; }

        public bool IsAvailableForCompany { get; set; }

        public bool IsAvailableForContact { get; set; }

        public bool IsAvailableForJob { get; set; }

        public bool IsAvailableForPlacement { get; set; }

        public bool EnableMultiRecordPosting { get; set; }
    }
}
