namespace Ixledor.Dramevio.Interfaces.Applicants.BusinessLogic
{
    public interface IApplicantCvPathDetailManager
    {
    }
}
