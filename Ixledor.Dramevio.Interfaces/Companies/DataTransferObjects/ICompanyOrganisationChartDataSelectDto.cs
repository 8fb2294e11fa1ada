namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICompanyOrganisationChartDataSelectDto
    {
        string CompanyData { get; set; }
        string ContactData { get; set; }
        string DepartmentData { get; set; }
    }
}
