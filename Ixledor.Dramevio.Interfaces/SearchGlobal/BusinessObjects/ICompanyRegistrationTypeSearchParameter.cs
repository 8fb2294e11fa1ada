namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ICompanyRegistrationTypeSearchParameter
    {
            bool IncludeAgency { get; set; }
        bool IncludeCompetitor { get; set; }
        bool IncludeCustomer { get; set; }
        bool IncludeSupplier { get; set; }
        bool IncludeUmbrella { get; set; }
        bool HasNoContacts { get; set; }
}
}
