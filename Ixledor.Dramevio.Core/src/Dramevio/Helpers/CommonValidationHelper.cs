/*
 * Checks whether a string looks like a domain, email address, phone number, web address, mobile
 * number or small whole number. Each check returns false for null or empty text before any pattern
 * runs. The domain, email and web checks reuse shared expressions from RegularExpressionHelper,
 * while the phone, mobile and whole-number checks build their own Regex on each call.
 */
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using System.Text.RegularExpressions;

namespace Ixledor.Dramevio.Helpers
{
    public static class CommonValidationHelper
    {
        public static bool IsDomain(string text)
        {
            if (string.IsNullOrEmpty(text)) return false;
            text = text.Trim();
            return RegularExpressionHelper.DomainExpression.IsMatch(text);
        }

        public static bool IsEmailAddress(string text)
        {
            if (string.IsNullOrEmpty(text)) return false;
            text = text.Trim();
            return RegularExpressionHelper.SingleEmailExpression.IsMatch(text);
        }

        public static bool IsPossiblePhoneNumber(string text)
        {
            if (string.IsNullOrEmpty(text)) return false;
            // Once separators are removed, the text must be an optional leading plus and then 5 to
            // 15 digits, with nothing else.
            text = SearchHelper.RemovePhoneNumberSeparatorChars(text);
            var reg = new Regex("^\\+?\\d{5,15}$");
            return reg.IsMatch(text);
        }

        public static bool IsPossibleWebAddress(string text, WebUrlType validationType = WebUrlType.Any)
        {
            // Trimming before the blank check makes null, empty and whitespace-only text all
            // return false.
            text = text?.Trim();
            if (string.IsNullOrWhiteSpace(text)) return false;

            switch (validationType)
            {
                case WebUrlType.Full:
                    return RegularExpressionHelper.FullWebUrlExpression.IsFullMatch(text);
                case WebUrlType.Any:
                    return RegularExpressionHelper.WebUrlExpression.IsFullMatch(text);
                default:
                    return false;
            }
        }

        public static bool IsTelephoneMobileNumber(string text)
        {
            if (string.IsNullOrEmpty(text)) return false;

            //UK mobile number default -> start with 07
            if (text.IndexOf("07", System.StringComparison.Ordinal) == 0)
            {
                // Text starting with 07 passes here at once, whatever follows it.
                return true;
            }

            //Very simple format catch
            var regex = new Regex("^(\\+\\d{1,3}[- ]?)?\\d{10}$");
            var repeatingZeros = new Regex("0{5,}");
            return regex.IsMatch(text) && !repeatingZeros.IsMatch(text);
        }

        public static bool IsWholeNumber(string text)
        {
            if (string.IsNullOrEmpty(text)) return false;
            // One to nine digits with optional surrounding whitespace, so at most 999,999,999; a
            // sign or separators fail the match.
            var reg = new Regex("^\\s*\\d{1,9}\\s*$");
            return reg.IsMatch(text);
        }
    }
}
