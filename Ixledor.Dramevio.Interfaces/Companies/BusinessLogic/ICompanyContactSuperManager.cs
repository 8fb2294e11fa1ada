namespace Ixledor.Dramevio.Interfaces.Companies.BusinessLogic
{
    public interface ICompanyContactSuperManager
    {
        bool IsNameValid { get; }
    }
}
