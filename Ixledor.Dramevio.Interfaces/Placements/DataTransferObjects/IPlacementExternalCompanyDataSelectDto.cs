namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPlacementExternalCompanyDataSelectDto
    {
            string CompanyData { get; set; }
        string ContactData { get; set; }
        string AddressData { get; set; }
        string CompanyDepartmentData { get; set; }
}
}
