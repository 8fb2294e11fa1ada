namespace Ixledor.Common.Interfaces.BusinessObjects
{
    public interface IIxledorPhoneNumber
    {
        int CountryCode { get; set; }

        string InternationalNumber { get; set; }

        bool IsCountryCodeFromSource { get; set; }

        bool IsValid { get; set; }

        string NationalNumber { get; set; }

        string OriginalNumber { get; set; }

        string SearchContent { get; set; }
    }
}
