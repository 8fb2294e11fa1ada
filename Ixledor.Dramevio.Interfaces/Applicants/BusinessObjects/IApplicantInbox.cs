namespace Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects
{
    public interface IApplicantInbox
    {
        int? InboundPersonId { get; set; }

        bool ApplyToJobs { get; set; }
    }
}
