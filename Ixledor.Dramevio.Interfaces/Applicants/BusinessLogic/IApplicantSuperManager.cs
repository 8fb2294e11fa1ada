namespace Ixledor.Dramevio.Interfaces.Applicants.BusinessLogic
{
    public interface IApplicantSuperManager
    {
        bool IsNameValid { get; }
    }
}
