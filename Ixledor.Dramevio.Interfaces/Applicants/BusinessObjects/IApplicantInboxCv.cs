namespace Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects
{
    public interface IApplicantInboxCv
    {
    }
}
