namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface ICompanyRecordStatistics
    {
    }
}
