/*
 * Parses, validates and reformats email address text: CR-LF separated address blocks,
 * space-separated sender strings, semicolon or whitespace delimited lists, and "Name <address>"
 * recipient strings. AddressCount, AddressByIndex, FirstAddress and ConvertToSemiColunSeparated
 * all rebuild their list through GetCleanAddressList on every call. Lines that fail validation are
 * skipped without error, and indexes count only the addresses that pass. ParseNameAndEmail uses
 * the shared NameAndEmailRegex to turn text into recipient objects, and ToNameAndEmailString joins
 * recipients back into one string. The class keeps no mutable state; its only static field is a
 * compiled regex.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Email;

#endregion

namespace Ixledor.Dramevio.Helpers
{
    public static class DramevioEmailHelper
    {
        /// <summary>
        /// Counts only the lines of the block that pass the address validator, so blank and invalid
        /// lines add nothing.
        /// </summary>
        public static int AddressCount(string addressBlock)
        {
            return GetCleanAddressList(addressBlock).Count();
        }

        public static string AddressByIndex(string addressBlock, int index)
        {
            var encodedAddresses = GetCleanAddressList(addressBlock);

            if (index < 0 || index >= encodedAddresses.Count())
                return "";

            return encodedAddresses[index];
        }

        public static string CleanupSenderEmailAddress(string emailAddress)
        {
            if (string.IsNullOrWhiteSpace(emailAddress))
                return null;

            if (emailAddress.IsEmail())
                return emailAddress;

            var cleanEmailAddress =
                emailAddress.Split(new[] {' '}, StringSplitOptions.RemoveEmptyEntries)
                    .FirstOrDefault(i => i.IsEmail());

            return cleanEmailAddress;
        }

        /// <summary>
        /// Replaces the caller's list reference with a new list of cleaned addresses and drops
        /// entries that clean to null. An empty list is left as the same instance, and a null list
        /// throws from Any.
        /// </summary>
        public static void CleanupSenderEmailAddresses(ref List<string> emailAddresses)
        {
            if (!emailAddresses.Any())
                return;

            var cleanedEmailAddresses = new List<string>();

            foreach (var emailAddress in emailAddresses)
            {
                var cleanedEmailAddress = CleanupSenderEmailAddress(emailAddress);
                if (cleanedEmailAddress != null)
                    cleanedEmailAddresses.Add(cleanedEmailAddress);
            }

            emailAddresses = cleanedEmailAddresses;
        }

        public static string ConvertToSemiColunSeparated(string addressBlock)
        {
            var addresslist = GetCleanAddressList(addressBlock);

            var newAddressBlock = "";
            for (var i = 0; i < addresslist.Count; i++)
            {
                newAddressBlock += (string.IsNullOrEmpty(newAddressBlock) ? "" : ";") + addresslist[i];
            }
            return newAddressBlock;
        }

        /// <summary>
        /// Returns the first line that passes validation, which need not be the block's first line,
        /// or an empty string when no line passes.
        /// </summary>
        public static string FirstAddress(string addressBlock)
        {
            var addressList = GetCleanAddressList(addressBlock);

            if (!addressList.Any())
                return "";

            return addressList[0];
        }

        /// <summary>
        /// Accepts either a full address, returning its host from the parsed address, or a bare
        /// domain, returned as given. Blank input, anything that is neither, or an address whose
        /// wrapper holds no MailAddress gives null.
        /// </summary>
        public static string GetDomain(string emailAddress)
        {
            if (string.IsNullOrWhiteSpace(emailAddress))
                return null;

            string domain = null;

            if (emailAddress.IsEmail())
            {
                var mailWrapper = new MailAddressWrapper(emailAddress);
                domain = mailWrapper.MailAddress?.Host;
            }
            else if (emailAddress.IsDomain())
            {
                domain = emailAddress;
            }

            return domain;
        }


        /// <summary>
        /// Splits on semicolons and on every character at or below space, which covers space, tab,
        /// CR, LF and other control characters. Runs of separators add no empty entries, and tokens
        /// are not validated: "a@x; b@y\n" yields ["a@x", "b@y"].
        /// </summary>
        public static List<string> GetEmailAddressListFromString(string text)
        {
            var email = new List<string>();
            if (!string.IsNullOrEmpty(text))
            {
                var buffer = "";
                foreach (var c in text)
                {
                    if (c <= ' ' || c == ';')
                    {
                        if (!string.IsNullOrEmpty(buffer))
                        {
                            email.Add(buffer);
                        }
                        buffer = "";
                    }
                    else
                    {
                        buffer += c;
                    }
                }
                if (!string.IsNullOrEmpty(buffer))
                {
                    email.Add(buffer);
                }
            }
            return email;
        }

        /// <summary>
        /// Returns the entries the validator rejects, in input order and with duplicates kept; an
        /// empty result means every entry passed.
        /// </summary>
        public static List<string> GetInvalidEmailAddresses(IEnumerable<string> addressList)
        {
            var invalidEmailAddresses = new List<string>();
            foreach (var address in addressList)
            {
                if (!CommonValidationHelper.IsEmailAddress(address))
                {
                    invalidEmailAddresses.Add(address);
                }
            }

            return invalidEmailAddresses;
        }

        public static PersonName GetPersonsNameFromEmail(string emailAddress, IEnumerable<string> titles)
        {
            if (string.IsNullOrEmpty(emailAddress) || emailAddress.IndexOf('@') <= 0)
                return null;
            var emailName = emailAddress.Substring(0, emailAddress.IndexOf('@'));
            var workingName = "";
            foreach (var c in emailName)
            {
                if (char.IsLetter(c))
                {
                    workingName += c;
                }
            }

            return PersonNameHelper.SplitName(workingName, titles);
        }

        private static readonly Regex NameAndEmailRegex =
            new Regex(@"^\s*(?<name>[^;<>]+\s)<(?<email>[^>]+)>\s*$", RegexOptions.Compiled);

        /// <summary>
        ///     Converts list of email recipients to string
        /// </summary>
        /// <param name="emailRecipients">DramevioEmailRecipien list</param>
        /// <returns>Name &lt;EmailAddress1&gt;; Name2 &lt;EmailAddress2&gt;;</returns>
        public static string ToNameAndEmailString(IList<DramevioEmailRecipient> emailRecipients)
        {
            const string separator = "; ";

            // The capacity is only a starting size of 50 characters per recipient and does not
            // limit the output.
            var output = new StringBuilder(50 * emailRecipients.Count);
            foreach (var recipient in emailRecipients)
            {
                // Each recipient is written through its ToString.
                output.Append(recipient);
                output.Append(separator);
            }

            // Only the trailing space of the last separator is removed and its semicolon is kept,
            // so two recipients give "r1; r2;". An empty list gives an empty string.
            if (output.Length > 0)
                output.Length--;

            return output.ToString();
        }

        /// <summary>
        ///     Parses input string to find mail addresses, returns empty list if
        ///     input contains invalid email addresses
        /// </summary>
        /// <param name="input">String with name and email or just email addresses</param>
        /// <returns>List of email recipients</returns>
        public static IList<DramevioEmailRecipient> ParseNameAndEmail(string input)
        {
            // remove single quotes
            input = input.Trim().Replace("'", "");

            // Splitting on ';', CR and LF lets one input mix separators. Empty pieces are dropped,
            // but whitespace-only pieces are kept and trimmed further down.
            var recipients = input.Split(new[] {';', '\r', '\n'}, StringSplitOptions.RemoveEmptyEntries);

            var result = new List<DramevioEmailRecipient>();

            foreach (var recipientRaw in recipients)
            {
                var recipientMatch = NameAndEmailRegex.Match(recipientRaw);
                var recipientParsed = new DramevioEmailRecipient();

                if (recipientMatch.Success)
                {
                    recipientParsed.DisplayName = recipientMatch.Groups["name"].Value.Trim();
                    recipientParsed.EmailAddress = recipientMatch.Groups["email"].Value.Trim();
                }
                else
                {
                    // A piece that does not match is taken whole as the address, so any name text
                    // without angle brackets becomes part of the address tested below.
                    recipientParsed.EmailAddress = recipientRaw.Trim();
                }

                // The result list is abandoned on the first failure, so recipients parsed from
                // earlier pieces are lost as well.
                if (RegularExpressionHelper.SingleEmailExpression.IsMatch(recipientParsed.EmailAddress))
                {
                    result.Add(recipientParsed);
                }
                else
                {
                    // Contains invalid email address so return empty list
                    return new List<DramevioEmailRecipient>();
                }
            }

            return result;
        }

        /// <summary>
        ///     This function returns the domain for the specified email address.
        /// </summary>
        /// <param name="emailAddress">The email address whose domain we want to extract.</param>
        /// <returns>The domain for the specified email address.</returns>
        public static string GetEmailDomain(string emailAddress)
        {
            // Unlike GetDomain, no validation is done here: it returns everything after the first
            // '@'. So "a@b@c" gives "b@c", "a@" gives an empty string, and input without '@' gives
            // null.
            if (string.IsNullOrEmpty(emailAddress)) return null;

            var atPos = emailAddress.IndexOf("@", StringComparison.InvariantCultureIgnoreCase);
            if (atPos < 0) return null;

            return emailAddress.Remove(0, atPos + 1);
        }

        /// <summary>
        /// Regex.Split with "\r\n" splits only on CR-LF pairs, so a block using bare LF stays one
        /// piece before validation. A null block throws ArgumentNullException.
        /// </summary>
        private static List<string> GetCleanAddressList(string addressBlock)
        {
            return Regex.Split(addressBlock, "\r\n")
                .Where(CommonValidationHelper.IsEmailAddress)
                .ToList();
        }
    }
}
