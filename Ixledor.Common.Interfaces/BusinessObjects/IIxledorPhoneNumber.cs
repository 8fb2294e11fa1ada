namespace Ixledor.Common.Interfaces.BusinessObjects
{
    public interface IIxledorPhoneNumber
    {
        string InternationalNumber { get; set; }

        bool IsCountryCodeFromSource { get; set; }

        bool IsValid { get; set; }

        string NationalNumber { get; set; }
    }
}
