namespace Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects
{
    /// <summary>
    /// The applicant an inbox item holds: the name, the CV and where the applicant came from.
    /// </summary>
    public interface IApplicantInboxApplicant
    {
        string Title { get; set; }
        string FirstName { get; set; }
        string MiddleName { get; set; }
        string LastName { get; set; }
        IApplicantInboxCv Cv { get; set; }
        IApplicantInboxSource Source { get; set; }
    }
}
