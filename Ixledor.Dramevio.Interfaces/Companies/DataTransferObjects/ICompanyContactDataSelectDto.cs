namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICompanyContactDataSelectDto
    {
        string CompanyData { get; set; }
        string MarketingPreferenceData { get; set; }
        string ContactData { get; set; }
        string CompanyDepartmentData { get; set; }
        string AddressData { get; set; }
        string PersonData { get; set; }
    }
}
