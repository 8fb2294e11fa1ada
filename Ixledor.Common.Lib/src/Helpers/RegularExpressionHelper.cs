using System.Text;
using System.Text.RegularExpressions;

namespace Ixledor.Common.Lib.Helpers
{
    /// <summary>
    /// Shared regular expressions for domains, email addresses and web addresses.
    /// </summary>
    public static class RegularExpressionHelper
    {
        private const string Domain = @"(?:[a-z0-9](?:[a-z0-9-]{0,61}[a-z0-9])?\.)+[a-z]{2,63}";
        private const string Email = @"[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@" + Domain;
        private const string UrlPath = @"(?::\d{1,5})?(?:[/?#][^\s]*)?";

        public static readonly Regex DomainExpression = new Regex("^" + Domain + "$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        public static readonly Regex SingleEmailExpression = new Regex("^" + Email + "$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Finds each address in a ';'-separated list.
        /// </summary>
        public static readonly Regex MultiEmailExpression = new Regex(Email, RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// A web address with its scheme, e.g. "https://www.example.com/page".
        /// </summary>
        public static readonly Regex FullWebUrlExpression = new Regex("https?://" + Domain + UrlPath, RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// A web address with or without its scheme, e.g. "www.example.com".
        /// </summary>
        public static readonly Regex WebUrlExpression = new Regex("(?:https?://)?" + Domain + UrlPath, RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Replaces each oldValues[i] with newValues[i], only in the parts of text between quote
        /// characters; the rest is left as it is.
        /// </summary>
        public static string ReplaceInsideQuotes(string text, string[] oldValues, string[] newValues, char quote)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            var parts = text.Split(quote);
            var result = new StringBuilder(parts[0]);
            for (var i = 1; i < parts.Length; i++)
            {
                var part = parts[i];
                if (i % 2 == 1)
                {
                    for (var j = 0; j < oldValues.Length; j++)
                    {
                        part = part.Replace(oldValues[j], newValues[j]);
                    }
                }

                result.Append(quote).Append(part);
            }

            return result.ToString();
        }
    }
}
