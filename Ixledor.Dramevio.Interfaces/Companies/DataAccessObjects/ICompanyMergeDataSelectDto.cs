namespace Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects
{
    public interface ICompanyMergeDataSelectDto
    {
    }
}
