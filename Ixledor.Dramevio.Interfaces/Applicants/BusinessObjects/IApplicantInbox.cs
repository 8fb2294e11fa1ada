namespace Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects
{
    public interface IApplicantInbox
    {
            bool ApplyToJobs { get; set; }
        int? InboundPersonId { get; set; }
}
        int? InboundPersonId { get; set; }

        bool ApplyToJobs { get; set; }
    }
}
