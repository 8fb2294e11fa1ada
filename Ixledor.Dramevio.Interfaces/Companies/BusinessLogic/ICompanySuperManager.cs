namespace Ixledor.Dramevio.Interfaces.Companies.BusinessLogic
{
    public interface ICompanySuperManager
    {
    }
}
