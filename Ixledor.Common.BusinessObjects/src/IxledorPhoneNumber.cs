/*
 * Holds a phone number in country-code, national and international forms, with flags for whether
 * the country code came from the source and whether the number is valid.
 */
using Ixledor.Common.Interfaces.BusinessObjects;


namespace Ixledor.Common.BusinessObjects
{
    public class IxledorPhoneNumber : IIxledorPhoneNumber
    {
        /// <summary>
        /// Leaves all strings null, CountryCode zero and both flags false.
        /// </summary>
        public IxledorPhoneNumber()
        {
        }

        /// <summary>
        /// Sets only the four values given; IsValid, OriginalNumber and SearchContent keep their
        /// defaults.
        /// </summary>
        public IxledorPhoneNumber(int countryCode, string nationalNumber, string internationalNumber,
            bool isCountryCodeFromSource)
        {
            CountryCode = countryCode;
            NationalNumber = nationalNumber;
            InternationalNumber = internationalNumber;
            IsCountryCodeFromSource = isCountryCodeFromSource;
        }

        public int CountryCode { get; set; }

        public string NationalNumber { get; set; }

        public bool IsCountryCodeFromSource { get; set; }

        public string InternationalNumber { get; set; }

        public bool IsValid { get; set; }

        public string OriginalNumber { get; set; }

        public string SearchContent { get; set; }
    }
}
