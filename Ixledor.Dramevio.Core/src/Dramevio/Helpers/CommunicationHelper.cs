/*
 * Normalises, parses and formats contact details. Telephone numbers become reversed digit keys for
 * search, grouped display strings, or IIxledorPhoneNumber results parsed with the PhoneNumbers
 * library. Email addresses and URLs are reduced to domains or base addresses and matched against
 * stored ICommunication items. GetNameEmailFormatFromCommunication classifies one link and
 * GetBestEmailFormatFromExisting picks the most common pattern and separator; FormatEmailAddress
 * turns names, separator, domain and pattern back into an address, and GetMostUsedDomainName can
 * supply the domain. ParseTelephoneNumber builds its search keys through GenerateSearchContent and
 * CompressTelephone. Dependencies come from the IoC container, and ExtensionText is the only
 * shared mutable state.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;
using Ixledor.Dramevio.Interfaces.Country.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Dramevio.Helpers
{
    public static class CommunicationHelper
    {
        #region Properties

        /// <summary>
        /// Label that FullTelephone places between a number and its extension. It is static and
        /// settable, so a change applies to every later call.
        /// </summary>
        public static string ExtensionText { get; set; } = "ext";

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Keeps only digits, drops leading zeros and by default reverses what remains, so numbers
        /// that end alike share the same leading characters. Example: "020 7946 0958" gives digits
        /// 02079460958, then 2079460958, then reversed 8590649702. Null or empty input is returned
        /// as it is.
        /// </summary>
        public static string CompressTelephone(string telephoneNumber, bool reverseResult = true)
        {
            if (string.IsNullOrEmpty(telephoneNumber)) return telephoneNumber;
            var cleanUpNumber = new System.Text.StringBuilder();

            //Strip non-numeric chars from number
            foreach (var c in telephoneNumber)
            {
                if (StringHelper.IsDigit(c))
                {
                    cleanUpNumber.Append(c);
                }
            }
            //Remove leading '0's
            while (cleanUpNumber.Length > 0 && cleanUpNumber[0] == '0')
            {
                cleanUpNumber.Remove(0, 1);
            }

            if (reverseResult)
            {
                //Reverse for storing and searching
                var reversedPhoneNumber = cleanUpNumber.ToString();
                cleanUpNumber.Clear();
                cleanUpNumber.Append(StringHelper.ReverseString(reversedPhoneNumber));
            }

            return cleanUpNumber.ToString();
        }

        /// <summary>
        /// Removes spaces and replaces a leading plus (+) symbol with 00.
        /// </summary>
        /// <param name="telephoneNumber">The telephone number.</param>
        /// <returns></returns>
        public static string ExtractCleanTelephoneNumber(string telephoneNumber)
        {
            if (string.IsNullOrEmpty(telephoneNumber))
            {
                return string.Empty;
            }

            telephoneNumber = telephoneNumber.Trim();

            var length = telephoneNumber.Length;
            var tempNumber = "";
            // The flag records whether a plus was dropped from the first position. Elsewhere only
            // spaces are removed, so dashes, brackets and a later plus stay. Example: "+44 20
            // 7946" becomes "0044207946".
            bool onlyIntegersFound = false;
            for (var i = 0; i < length; i++)
            {
                var currentChar = telephoneNumber[i];

                if (i == 0 && currentChar == '+')
                {
                    onlyIntegersFound = true;
                    continue;
                }

                if (currentChar == ' ') continue;

                tempNumber = tempNumber + currentChar;
            }

            if (onlyIntegersFound)
                tempNumber = "00" + tempNumber;

            return tempNumber;
        }

        /// <summary>
        /// Formats a telephone number for display to the user by cleaning it and inserting the
        /// separator before each of the last two groups of three characters.
        /// </summary>
        /// <param name="telephoneNumber">The telephone number.</param>
        /// <param name="separator">The separator.</param>
        /// <returns></returns>
        public static string ExtractDisplayTelephoneNumber(string telephoneNumber, string separator = " ")
        {
            if (string.IsNullOrEmpty(telephoneNumber)) return string.Empty;
            // A null separator joins the groups with nothing between them.
            if (separator == null) separator = "";
            telephoneNumber = ExtractCleanTelephoneNumber(telephoneNumber);

            var result = "";
            var length = telephoneNumber.Length;
            var count = 0;
            var count2 = 0;
            // Walks from the end, prepending each character, and after every third one prepends
            // the separator, but only for the last two groups. Example: clean "02079460958"
            // becomes "02079 460 958" with a space separator.
            for (var i = length - 1; i >= 0; i--)
            {
                result = telephoneNumber[i] + result;

                count++;

                if (count != 3 || count2 >= 2) continue;

                result = separator + result;
                count = 0;

                count2++;
            }

            return result;
        }

        public static string ReverseEmailAddress(string emailAddress) => StringHelper.ReverseString(emailAddress);

        public static string SanitiseUrl(string url)
        {
            var sb = new System.Text.StringBuilder(url.ToLower());
            sb.Replace("https://", "");
            sb.Replace("http://", "");
            sb.Replace("www.", "");
            return sb.ToString();
        }

        /// <summary>
        /// Keeps items of the given record type in their input order. When canReceiveSms has a
        /// value, an item's CanReceiveSms must also equal it; when it is null, that flag is not
        /// checked. The result is a new list.
        /// </summary>
        public static List<ICommunication> GetCommunicationOfType(
            IEnumerable<ICommunication> sourceItems,
            CommunicationMethodRecordType recordType,
            bool? canReceiveSms = null
        )
        {
            var result = new List<ICommunication>();

            foreach (var item in sourceItems)
            {
                if (item.RecordType != recordType) continue;

                if (canReceiveSms.HasValue)
                {
                    if (item.CanReceiveSms != canReceiveSms.GetValueOrDefault()) continue;
                }

                result.Add(item);
            }

            return result;
        }
        public static bool LaunchUrl(string url)
        {
            try
            {
                if (url.IndexOf("http", System.StringComparison.CurrentCultureIgnoreCase) != 0)
                    url = "https://" + url;
                // Launch default browser

                System.Diagnostics.Process.Start(GetUrlString(url));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static string GetUrlString(string baseUrl)
        {
            //Ensure that urls all start with HTTP
            if (baseUrl.IndexOf("http", System.StringComparison.CurrentCultureIgnoreCase) != 0)
                baseUrl = "https://" + baseUrl;

            return baseUrl;
        }

        /// <summary>
        /// Parses with PhoneNumbers into a container-resolved result whose OriginalNumber always
        /// holds the input as given, before any plus is added. isoAlpha2CountryCode supplies the
        /// region used when the number carries no country code of its own. prefixNumberWithPlus
        /// makes the library read the leading digits as a country code instead.
        /// </summary>
        public static IIxledorPhoneNumber ParseTelephoneNumber(string telephoneNumber, string isoAlpha2CountryCode, bool prefixNumberWithPlus = false)
        {
            var result = IoC.Resolve<IIxledorPhoneNumber>();
            result.OriginalNumber = telephoneNumber;

            if (telephoneNumber == null)
            {
                result.IsValid = false;
                return result;
            }

            var phoneNumberUtil = PhoneNumbers.PhoneNumberUtil.GetInstance();


            if (prefixNumberWithPlus)
                telephoneNumber = "+" + telephoneNumber;

            try
            {

                var phoneNumber = phoneNumberUtil.ParseAndKeepRawInput(telephoneNumber, isoAlpha2CountryCode);
                // A number whose country code came from the default region must pass
                // IsValidNumber. A number that carried its own country code is formatted and
                // marked valid without that check. On failure, the original text serves as the
                // international number and as the source of the search key.
                if (phoneNumber.CountryCodeSource == PhoneNumbers.PhoneNumber.Types.CountryCodeSource.FROM_DEFAULT_COUNTRY && !phoneNumberUtil.IsValidNumber(phoneNumber))
                {
                    result.InternationalNumber = result.OriginalNumber;
                    result.SearchContent = GenerateSearchContent(result.OriginalNumber);
                    result.IsValid = false;
                    return result;
                }

                result.CountryCode = phoneNumber.CountryCode;
                result.NationalNumber = phoneNumberUtil.Format(phoneNumber, PhoneNumbers.PhoneNumberFormat.NATIONAL);
                result.InternationalNumber = phoneNumberUtil.Format(phoneNumber, PhoneNumbers.PhoneNumberFormat.INTERNATIONAL);
                result.IsCountryCodeFromSource = phoneNumber.CountryCodeSource != PhoneNumbers.PhoneNumber.Types.CountryCodeSource.FROM_DEFAULT_COUNTRY;

                // The key is built from the national format, so the same number typed with +44 or
                // with a leading 0 gets the same key. Example: national "020 7946 0958" gives
                // "8590649702".
                result.SearchContent = GenerateSearchContent(result.NationalNumber);
                result.IsValid = true;
            }
            catch (Exception)
            {
                // Text the library cannot parse, such as letters only or a number without a plus
                // and with an unknown region, gets the same invalid result as above.
                result.InternationalNumber = result.OriginalNumber;
                result.SearchContent = GenerateSearchContent(result.OriginalNumber);
                result.IsValid = false;
            }

            return result;
        }

        /// <summary>
        /// Returns the ISO alpha-2 code of the user's default country. The result is an empty
        /// string when no user setting manager is registered, no default is set, or no country has
        /// that id.
        /// </summary>
        public static string GetUsersDefaultCountryCode()
        {
            if (!IoC.IsRegistered<IUserSettingManager>()) return "";

            var userSettingManager = IoC.Resolve<IUserSettingManager>();
            var countryCodeId = userSettingManager.Preferences.General.DefaultCountryCodeId;
            if (!countryCodeId.HasValue) return "";

            var countryManager = IoC.Resolve<ICountryManager>();
            var countryItem = countryManager.ItemById(countryCodeId);

            return countryItem?.IsoAlpha2 ?? "";
        }

        /// <summary>
        /// Combines number and extension with ExtensionText. ("020 7946 0958", "12") gives "020
        /// 7946 0958 ext 12", an extension alone gives "ext 12", and a number alone is returned as
        /// is. Both empty gives null rather than an empty string.
        /// </summary>
        public static string FullTelephone(string telephone, string extension)
        {
            if (string.IsNullOrEmpty(telephone) && string.IsNullOrEmpty(extension))
                return null;

            if (string.IsNullOrEmpty(telephone) && !string.IsNullOrEmpty(extension))
                return $"{ExtensionText} {extension}";

            if (!string.IsNullOrEmpty(telephone) && string.IsNullOrEmpty(extension))
                return telephone;

            return $"{telephone} {ExtensionText} {extension}";
        }

        public static EmailNameFormat GetBestEmailFormatFromExisting(IEnumerable<ICommunicationLink> communications, out string separator)
        {
            // Classifies each link's address against its person's names and ignores links that
            // give None. With no classifiable link, the result is FirstNameLastName with an empty
            // separator. Example: three links giving FirstNameLastName with "." and one giving
            // FirstInitialLastName yield FirstNameLastName and ".".
            separator = "";
            var found = new List<(EmailNameFormat Format, string Separator)>();

            foreach (var item in communications)
            {
                var properFormat = GetNameEmailFormatFromCommunication(item, out var itemSeparator);
                if (properFormat != EmailNameFormat.None)
                    found.Add((properFormat, itemSeparator));
            }

            if (found.Count == 0)
                return EmailNameFormat.FirstNameLastName;

            // Among formats with the same count, the one met first in the input wins. The
            // separator returned is that of the winning format's first item.
            var best = (from pair in found
                    group pair by pair.Format into grp
                    orderby grp.Count() descending
                    select grp.First()).First();
            separator = best.Separator;
            return best.Format;
        }

        public static string GetDomainNameFromContent(string communicationContent)
        {
            if (string.IsNullOrEmpty(communicationContent)
                || (!communicationContent.Contains('@') && !communicationContent.ToLower().Contains("www.")))
            {
                return string.Empty;
            }

            var locationOfFirstAtChar = communicationContent.IndexOf('@');
            if (locationOfFirstAtChar >= 0)
            {
                return communicationContent.Substring(
                    locationOfFirstAtChar + 1,
                    communicationContent.Length - (locationOfFirstAtChar + 1)
                );
            }

            locationOfFirstAtChar = communicationContent.IndexOf("www.", System.StringComparison.CurrentCultureIgnoreCase);
            return communicationContent.Substring(
                locationOfFirstAtChar + 4,
                communicationContent.Length - (locationOfFirstAtChar + 4)
            );
        }

        /// <summary>
        /// Counts DomainFromAddress values, skipping empty ones, and returns the most frequent, or
        /// null if none remain. Grouping is case-sensitive, so Example.com and example.com count
        /// apart. On a tie the domain seen first wins, because LINQ grouping keeps first-seen order
        /// and the descending sort is stable.
        /// </summary>
        public static string GetMostUsedDomainName(IEnumerable<ICommunicationLink> items)
        {
            var validCommunicationLinks = items.Where(obj => !string.IsNullOrEmpty(obj.DomainFromAddress)).ToList();
            if (validCommunicationLinks.Count == 0) return null;

            return (from str in validCommunicationLinks.Select(item => item.DomainFromAddress).ToList()
                    group str by str into grp
                    orderby grp.Count() descending
                    select grp.Key).First();
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Works out which name pattern the part of Content before @ follows. Both names must be
        /// non-empty and the prefix present, or the result is None. The first run of punctuation
        /// before @ becomes the separator and is cut out, while later punctuation stays. The
        /// remainder is compared case-insensitively with name combinations in a fixed order, full
        /// names before initials, and the first match wins.
        /// </summary>
        private static EmailNameFormat GetNameEmailFormatFromCommunication(ICommunicationLink item, out string separator)
        {
            separator = "";
            if (string.IsNullOrEmpty(item.PersonFirstName) || string.IsNullOrEmpty(item.PersonLastName))
                return EmailNameFormat.None;

            var addressPrefix = GetEmailAddressPrefix(item.Content);
            if (string.IsNullOrEmpty(addressPrefix))
                return EmailNameFormat.None;

            var rest = "";
            for (var i = 0; i < item.Content.Length; i++)
            {
                var c = item.Content[i];

                if (c == '@') break;
                if (!char.IsPunctuation(c)) continue;

                separator = c.ToString();

                // Consecutive punctuation joins into one separator, so "jane..doe" gives separator
                // ".." and remainder "janedoe".
                var ii = i + 1;
                while (ii < item.Content.Length && char.IsPunctuation(item.Content[ii]))
                {
                    separator = separator + item.Content[ii].ToString();
                    ii++;
                }

                var one = item.Content.Substring(0, i);
                var two = ii < addressPrefix.Length ? addressPrefix.Substring(ii) : string.Empty;

                rest = one + two;
                break;
            }

            // With no punctuation before @, the whole prefix is compared, so "jdoe" for Jane Doe
            // matches FirstInitialLastName.
            if (string.IsNullOrEmpty(separator) && string.IsNullOrEmpty(rest))
                rest = addressPrefix.ToLower();

            if (string.Equals(item.PersonFirstName + item.PersonLastName, rest, System.StringComparison.CurrentCultureIgnoreCase))
                return EmailNameFormat.FirstNameLastName;

            if (string.Equals(item.PersonLastName + item.PersonFirstName, rest, System.StringComparison.CurrentCultureIgnoreCase))
                return EmailNameFormat.LastNameFirstName;

            if (string.Equals(item.PersonFirstName, rest, System.StringComparison.CurrentCultureIgnoreCase))
                return EmailNameFormat.FirstName;

            if (string.Equals(item.PersonLastName, rest, System.StringComparison.CurrentCultureIgnoreCase))
                return EmailNameFormat.LastName;

            // The name check at the top guarantees that both names have a first character here.
            var firstNameFirstLetter = item.PersonFirstName[0].ToString();
            var lastNameFirstLetter = item.PersonLastName[0].ToString();
            if (string.Equals(firstNameFirstLetter + item.PersonLastName, rest, System.StringComparison.CurrentCultureIgnoreCase))
                return EmailNameFormat.FirstInitialLastName;

            if (string.Equals(lastNameFirstLetter + item.PersonFirstName, rest, System.StringComparison.CurrentCultureIgnoreCase))
                return EmailNameFormat.LastInitialFirstName;

            if (string.Equals(item.PersonFirstName + lastNameFirstLetter, rest, System.StringComparison.CurrentCultureIgnoreCase))
                return EmailNameFormat.FirstNameLastInitial;

            if (string.Equals(item.PersonLastName + firstNameFirstLetter, rest, System.StringComparison.CurrentCultureIgnoreCase))
                return EmailNameFormat.LastNameFirstInitial;

            if (string.Equals(firstNameFirstLetter + lastNameFirstLetter, rest, System.StringComparison.CurrentCultureIgnoreCase))
                return EmailNameFormat.FirstLastInitial;

            return EmailNameFormat.None;
        }

        private static string GetEmailAddressPrefix(string emailAddress)
        {
            if (string.IsNullOrEmpty(emailAddress))
            {
                return string.Empty;
            }

            var locationOfFirstAtChar = emailAddress.IndexOf('@');
            // Text without @ is returned whole as its own prefix.
            return locationOfFirstAtChar >= 0 ? emailAddress.Substring(0, locationOfFirstAtChar) : emailAddress;
        }

        public static string FormatEmailAddress(string firstName, string lastName, string separator, string domainName, EmailNameFormat bestEmailFormat)
        {
            if (separator == null) separator = string.Empty;

            switch (bestEmailFormat)
            {
                case EmailNameFormat.FirstNameLastName:
                    return $"{firstName}{separator}{lastName}@{domainName}";
                case EmailNameFormat.LastNameFirstName:
                    return $"{lastName}{separator}{firstName}@{domainName}";
                case EmailNameFormat.FirstName:
                    return $"{firstName}@{domainName}";
                case EmailNameFormat.LastName:
                    return $"{lastName}@{domainName}";
                // An empty first or last name throws on the [0] index.
                case EmailNameFormat.FirstNameLastInitial:
                    return $"{firstName}{separator}{lastName[0]}@{domainName}";
                case EmailNameFormat.FirstInitialLastName:
                    return $"{firstName[0]}{separator}{lastName}@{domainName}";
                case EmailNameFormat.LastNameFirstInitial:
                    return $"{lastName}{separator}{firstName[0]}@{domainName}";
                case EmailNameFormat.LastInitialFirstName:
                    return $"{lastName[0]}{separator}{firstName}@{domainName}";
                case EmailNameFormat.FirstLastInitial:
                    return $"{firstName[0]}{separator}{lastName[0]}@{domainName}";
                default:
                    return string.Empty;
            }
        }

        public static ICommunication GetFirstMatchingItem(IEnumerable<ICommunication> sourceItems, string content)
        {
            // The search text is trimmed to its base URL only when it contains www, whereas every
            // web-address item is trimmed before comparing. An item with null content never
            // matches.
            if (string.IsNullOrEmpty(content)) return null;
            // URL trimming applies only when "www" appears in the content.
            content = content.IndexOf("www", System.StringComparison.CurrentCultureIgnoreCase) >= 0 ? UrlHelper.TrimUrlToBase(content) : content;
            content = content.ToLower();

            foreach (var item in sourceItems)
            {
                var itemContent = item.Content;
                if (item.RecordType == CommunicationMethodRecordType.WebAddress)
                    itemContent = UrlHelper.TrimUrlToBase(itemContent);

                // The match is case-insensitive and whole: "smith.com" does not match "jsmith.com".
                // A web address also matches under a sub-domain, so "smith.com" matches
                // "www.smith.com". The first match wins.
                itemContent = itemContent?.ToLower();
                if (itemContent == content || (item.RecordType == CommunicationMethodRecordType.WebAddress && itemContent?.EndsWith("." + content) == true))
                    return item;
            }

            return null;
        }
        public static ICommunicationMethod GetDefaultMethodForType(CommunicationMethodRecordType recordType, DramevioTableId tableId, IGlobalSettingDefaults defaults, CommunicationSuperManager manager)
        {
            // Only the Applicant table is handled. Email, phone and web record types pick the
            // matching default method id, any other record type returns null, and every other
            // table throws. The id, which may itself be null, is then looked up through the
            // manager.
            int? methodId;
            switch (tableId)
            {
                case DramevioTableId.Applicant:
                    switch (recordType)
                    {
                        case CommunicationMethodRecordType.EmailAddress:
                            methodId = defaults.ApplicantEmailMethodId;
                            break;
                        case CommunicationMethodRecordType.TelephoneNumber:
                            methodId = defaults.ApplicantPhoneMethodId;
                            break;
                        case CommunicationMethodRecordType.WebAddress:
                            methodId = defaults.ApplicantUrlMethodId;
                            break;

                        default:
                            return null;
                    }
                    break;
                default:
                    throw new Exception("Not implemented yet");
            }

            return manager.CommunicationMethodManager.ItemById(methodId);
        }

        /// <summary>
        /// Strips zeros from the very start and passes the rest to CompressTelephone, which strips
        /// zeros again once non-digits are gone and reverses the digits. Example: "020 7946 0958"
        /// gives "8590649702".
        /// </summary>
        private static string GenerateSearchContent(string number)
        {
            //Remove leading '0's
            while (!string.IsNullOrEmpty(number) && number.Substring(0, 1) == "0")
            {
                number = number.Remove(0, 1);
            }
            return CompressTelephone(number);
        }

        #endregion Private Methods
    }
}
