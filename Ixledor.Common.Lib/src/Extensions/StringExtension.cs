using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Ixledor.Common.Lib.Constants;
using Ixledor.Common.Lib.Helpers;

namespace Ixledor.Common.Lib.Extensions
{
    /// <summary>
    ///     This is the string extension class that contains useful extensions that can be used directly by the string class
    /// </summary>
    public static class StringExtension
    {
        #region Regexes

        // ReSharper disable InconsistentNaming
        private static readonly Regex HtmlExpression =
            new Regex(@"<\S[^><]*>",
                RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled |
                RegexOptions.Singleline | RegexOptions.CultureInvariant);

        /// <summary>
        /// Only ASCII letters and digits survive; accented letters are removed too, e.g. "Café-12"
        /// becomes "Caf12".
        /// </summary>
        private static readonly Regex AlphaNumbericExpression =
            new Regex(@"[^0-9a-zA-Z]",
                RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled |
                RegexOptions.Singleline | RegexOptions.CultureInvariant);

        private static readonly Regex NumbericExpression =
            new Regex(@"[^0-9]",
                RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled |
                RegexOptions.Singleline | RegexOptions.CultureInvariant);

        private static readonly Regex FormatWithExpression =
            new Regex(@"\{([^\}]+)\}",
                RegexOptions.Compiled);

        /// <summary>
        /// A whole run of whitespace counts as one match, so "a  b\tc" with "-" becomes "a-b-c".
        /// </summary>
        private static readonly Regex WhiteSpaceExpression =
            new Regex(@"\s+",
                RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// Matches one or more CRLFs, each optionally followed by one \xA0 and then one space; the
        /// whole run is replaced by a single CRLF, e.g. "a\r\n \r\n\r\nb" becomes "a\r\nb". Lone \n
        /// or \r are not matched.
        /// </summary>
        private static readonly Regex BreakLinesWithWhiteSpacesExpression =
            new Regex(@"(\r\n\xA0?\x20?)+", RegexOptions.Compiled);

        // ReSharper restore InconsistentNaming

        #endregion Regex

        #region Action - Method

        /// <summary>
        ///      This method use to remove white spaces in the string and replace white spaces with the replace with value.
        /// </summary>
        /// <param name="source">The source deal in as input to process</param>
        /// <param name="replaceWith">The replace with value</param>
        /// <returns>The processed output string</returns>
        /// <example>
        ///     "This is a text contain white spaces." => "This-is-a-text-contain-white-spaces."
        /// </example>
        public static string ReplaceWhiteSpace(this string source, string replaceWith = null)
        {
            // Null stays null; a null or empty replaceWith deletes the whitespace instead of
            // replacing it.
            return source == null
                ? null
                : WhiteSpaceExpression.Replace(source, string.IsNullOrEmpty(replaceWith) ? string.Empty : replaceWith);
        }

        /// <summary>
        ///     This method used to extract all email addresses inside a string and return a list of addresses
        /// </summary>
        /// <param name="source">The source dealt in as input to process</param>
        /// <returns>The list of emails addresses found in the source</returns>
        public static IEnumerable<string> GetEmailAddresses(this string source)
        {
            if (string.IsNullOrEmpty(source))
            {
                // Null or empty input gives an empty list, never null.
                return new List<string>();
            }

            // Whitespace runs become ';' so addresses separated by spaces or line breaks reach
            // MultiEmailExpression as a ';'-separated list.
            source = WhiteSpaceExpression.Replace(source, ";");

            var matches = RegularExpressionHelper.MultiEmailExpression.Matches(source).Cast<Match>();

            // Convert collection to string collection
            return matches.Select(match => match.Value).ToList();
        }

        /// <summary>
        ///     This method used to surround the string value with single quotes
        /// </summary>
        /// <param name="s">The source dealt in as input</param>
        /// <returns>The source with additional surrounding single quotes</returns>
        public static string Quoted(this string s)
        {
            return Surround(s, "'");
        }

        /// <summary>
        ///     This method used to surround the string value with double quotes
        /// </summary>
        /// <param name="s">The source dealt in as input</param>
        /// <returns>The source with additional surrounding double quotes</returns>
        public static string DoubleQuoted(this string s)
        {
            return Surround(s, "\"");
        }

        /// <summary>
        ///     This method used to surround the string value
        /// </summary>
        /// <param name="s">The source dealt in as input</param>
        /// <param name="surroundingChar">The surrounding character</param>
        /// <returns>The surrounded output</returns>
        public static string Surround(this string s, string surroundingChar = "")
        {
            // The surrounded text is not escaped; a null s concatenates as empty, so null.Quoted()
            // gives "''".
            return surroundingChar + s + surroundingChar;
        }

        /// <summary>
        ///     This method return the string formatted to title case ("ProperCase")
        /// </summary>
        /// <param name="s">The source dealt in as input</param>
        /// <param name="separator">The separator (space by default)</param>
        /// <param name="removeSeparator">If set to true, the separator will be removed</param>
        /// <returns>The string in title case</returns>
        public static string ToTitleCase(this string s, string separator = " ", bool removeSeparator = true)
        {
            if (s == null)
            {
                return null;
            }

            var value = s.Trim();

            // Whitespace-only input gives an empty string.
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            value = s.Replace(separator, " ");

            // Lowering first matters because TextInfo.ToTitleCase leaves words written wholly in
            // capitals unchanged; e.g. "HELLO_WORLD" with separator "_" becomes "HelloWorld", or
            // "Hello_World" when removeSeparator is false.
            value = Globalisation.CurrentCulture.TextInfo.ToTitleCase(value.ToLower());

            // Spaces already in the text are also removed or turned into the separator, not only
            // the original separators.
            value = value.Replace(" ", removeSeparator ? "" : separator);

            return value;
        }

        /// <summary>
        ///     This method return if the source is all UpperCase
        /// </summary>
        /// <param name="s">The source dealt in as input</param>
        /// <returns>true - all uppercase, false - some are lower case</returns>
        public static bool IsUpperCase(this string s)
        {
            var c = s.ToCharArray();

            // Characters without case, such as digits, never fail the check, so "123" and "" count
            // as both upper and lower case; null throws.
            for (var i = 0; i < s.Length; i++)
            {
                if (char.IsLower(c[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///     This method return if the source is all LowerCase
        /// </summary>
        /// <param name="s">The source dealt in as input</param>
        /// <returns>true - all lowercase, false - some are upper case</returns>
        public static bool IsLowerCase(this string s)
        {
            var c = s.ToCharArray();

            for (var i = 0; i < s.Length; i++)
            {
                if (char.IsUpper(c[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///     This method return the string truncated at certain length
        /// </summary>
        /// <param name="s">The source dealt in as input</param>
        /// <param name="maxLength">The maximum length of the output string</param>
        /// <returns>The truncated output string</returns>
        public static string Truncate(this string s, int maxLength)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }

            // A negative maxLength makes Substring throw.
            return s.Length > maxLength ? s.Substring(0, maxLength) : s;
        }

        /// <summary>
        /// Shortens text to about maxLength characters without splitting a word where a space
        /// allows; text shorter than maxLength is returned as is.
        /// </summary>
        public static string TruncateAtWord(this string value, int maxLength)
        {
            if (value == null || value.Length < maxLength)
            {
                return value;
            }

            // Searches backwards for a space at or before position maxLength; with none, the text
            // is cut hard at maxLength.
            var index = value.LastIndexOf(" ", maxLength, StringComparison.InvariantCultureIgnoreCase);

            if (index == -1)
            {
                index = maxLength;
            }

            value = value.Substring(0, index);

            // Trailing spaces and ASCII punctuation are trimmed only when a letter or digit
            // remains, so punctuation-only text is not emptied; e.g. "Hello, world again" with
            // maxLength 10 is cut to "Hello," and returned as "Hello". The doubled braces in the
            // interpolated string give single { and }.
            return value.Any(char.IsLetterOrDigit) ? value.TrimEnd($" !\"#$%&\'()*+,-./:;<=>?@[\\]^_`{{|}}~".ToCharArray()) : value;
        }

        /// <summary>
        ///     This method return the string from left
        /// </summary>
        /// <param name="s">The source dealt in as input</param>
        /// <param name="length">The length of the output string</param>
        /// <returns>The string from left</returns>
        public static string Left(this string s, int length)
        {
            return s.Substring(0, length);
        }

        /// <summary>
        ///     This string return the string from right
        /// </summary>
        /// <param name="s">The source dealt in as input</param>
        /// <param name="length">The length of the output string</param>
        /// <returns>The string from right</returns>
        public static string Right(this string s, int length)
        {
            // e.g. "abcdef".Right(2) gives "ef"; length must be between 0 and s.Length, as it must
            // for Left.
            return s.Substring(s.Length - length);
        }

        /// <summary>
        ///     This method removes char from left with the number provided
        /// </summary>
        /// <param name="s">The source dealt in as input</param>
        /// <param name="length">The length count from left</param>
        /// <returns>The string after removed the characters from beginning</returns>
        public static string RemoveFromLeft(this string s, int length)
        {
            // e.g. "abcdef".RemoveFromLeft(2) keeps the last four characters, "cdef".
            return Right(s, s.Length - length);
        }

        /// <summary>
        ///     This method removes char from right with the number provided
        /// </summary>
        /// <param name="s">The source dealt in as input</param>
        /// <param name="length">The length count from right</param>
        /// <returns>The string after removed the characters from ending</returns>
        public static string RemoveFromRight(this string s, int length)
        {
            // e.g. "abcdef".RemoveFromRight(2) gives "abcd".
            return Left(s, s.Length - length);
        }

        /// <summary>
        ///     This method duplicate the string with the number provided
        /// </summary>
        /// <param name="s">The source dealt in as input</param>
        /// <param name="count">The number of times the string needs to be duplicated</param>
        /// <returns>The string duplicated as many times as requested</returns>
        public static string DupeString(this string s, int count)
        {
            var res = string.Empty;

            // A zero or negative count gives an empty string.
            for (var i = 0; i < count; i++)
            {
                res += s;
            }

            return res;
        }

        /// <summary>
        ///     This method change the string from piscal case to camel case
        /// </summary>
        /// <param name="s">The source delt in as input</param>
        /// <returns>The camel casing string</returns>
        public static string CamelCase(this string s)
        {
            if (s.Equals(string.Empty))
            {
                return string.Empty;
            }

            // Only the first character is lowered, e.g. "HelloWorld" becomes "helloWorld"; null
            // throws.
            return s.Length > 1 ? (char.ToLower(s[0]) + s.Substring(1)) : (char.ToLower(s[0]) + string.Empty);
        }

        /// <summary>
        ///     This method returns a string where the line lengths are adjusted
        /// </summary>
        /// <param name="s">The source dealt in as input</param>
        /// <param name="separator">The visual line separator</param>
        /// <param name="lineLength">The legth of the line</param>
        /// <param name="startLineString">The start line string</param>
        /// <returns>The adjusted string in lines</returns>
        public static string AdjustLines(this string s, string separator = " ", int lineLength = 100, string startLineString = "")
        {
            var ret = string.Empty;
            int indx;

            do
            {
                // Breaks at the last separator within lineLength while the rest is longer than a line.
                indx = s.Length > lineLength ? s.LastIndexOf(separator.ToLower(), lineLength, StringComparison.Ordinal) : -1;
                if (indx >= 0)
                {
                    ret += s.Substring(0, indx) + "\n" + startLineString;
                    s = s.Substring(indx + separator.Length);
                }
            } while (indx >= 0);

            return ret + s;
        }

        /// <summary>
        ///     This method used to replace string with indexs (used for resources), example
        ///     "This is test code: {0} - {1}"
        /// </summary>
        /// <param name="target">The value to be formated/replace</param>
        /// <param name="args">The value into the formatted will be replaced</param>
        /// <returns>The formatted string</returns>
        public static string FormatWith(this string target, params object[] args)
        {
            if (string.IsNullOrEmpty(target))
            {
                return target;
            }

            if (args == null)
            {
                return target;
            }

            if (args.Length == 0)
            {
                return target;
            }

            try
            {
                // A malformed template or a placeholder index beyond args raises FormatException,
                // and the template is then returned unchanged, e.g. "{0}-{1}".FormatWith(1) gives
                // "{0}-{1}".
                return string.Format(Globalisation.CurrentCulture, target, args);
            }
            catch (FormatException)
            {
                return target;
            }
        }

        /// <summary>
        ///     This method used to replace strings with keys, ie "This Field is match for {Sex} ({Age})"
        /// </summary>
        /// <param name="target">The string to be formated/replace</param>
        /// <param name="fields">The value into the formatted will be replaced</param>
        /// <returns>The formatted string</returns>
        public static string FormatWith(this string target, IDictionary<string, object> fields)
        {
            if (string.IsNullOrEmpty(target))
            {
                return target;
            }

            if (fields.IsNullOrEmpty())
            {
                return target;
            }

            // StringDictionary keys ignore case, so two fields whose names differ only in case
            // make Add throw ArgumentException.
            var hashResults = new StringDictionary();

            foreach (var kv in fields)
            {
                // A null field value is written as the text "null".
                hashResults.Add(kv.Key, kv.Value?.ToString() ?? "null");
            }

            // Placeholder names are looked up without regard to case. Only braces with at least
            // one character inside are placeholders, so "{}" is left alone.
            return FormatWithExpression.Replace(target, match => hashResults[match.Groups[1].Value]);
        }

        /// <summary>
        ///     This method used to convert string to bytes
        /// </summary>
        /// <param name="target">The string to be converted</param>
        /// <returns>The byte array</returns>
        public static byte[] ToBytes(this string target)
        {
            return Encoding.UTF8.GetBytes(target);
        }

        /// <summary>
        ///     This method used to determine if the target is a valid domain
        /// </summary>
        /// <param name="target">The string to be determined if it is a valid domain</param>
        /// <returns>true - valid domain, false - invalid domain</returns>
        public static bool IsDomain(this string target)
        {
            // Input is trimmed before matching, so surrounding whitespace does not make it
            // invalid; the same holds for IsEmail and IsWebUrl.
            return !string.IsNullOrEmpty(target) &&
                   RegularExpressionHelper.DomainExpression.IsMatch(target.Trim());
        }

        /// <summary>
        ///     This method used to determine if the target is a valid email
        /// </summary>
        /// <param name="target">The string to be determined if it is a valid email</param>
        /// <returns>true - valid email, false - invalid</returns>
        public static bool IsEmail(this string target)
        {
            return !string.IsNullOrEmpty(target) &&
                   RegularExpressionHelper.SingleEmailExpression.IsMatch(target.Trim());
        }

        /// <summary>
        ///     This method used to determine if the target is a valid web url
        /// </summary>
        /// <param name="target">The string to be determined if it is a valid web url</param>
        /// <returns>true - valid web url, false - invalid</returns>
        public static bool IsWebUrl(this string target)
        {
            return !string.IsNullOrEmpty(target) && RegularExpressionHelper.FullWebUrlExpression.IsMatch(target.Trim());
        }

        /// <summary>
        ///     This method will determine if the string matches the given web domain
        /// </summary>
        /// <param name="url">The url to be determined if match the web domain</param>
        /// <param name="webDomain">The web domain compared to the URL</param>
        /// <returns>true - web domain matches the given url, fase - no match</returns>
        public static bool IsWebUrl(this string url, string webDomain)
        {
            // webDomain is escaped so its dots match literally; an optional http or https scheme
            // and any number of leading labels, non-ASCII allowed, may come before it. Only the
            // start is anchored, so anything may follow the domain. The pattern is built on each
            // call.
            var expression = new Regex(@"^(?:http[s]?://)?(?:[\w\u2000-\uFFFF\-]+\.)*" + Regex.Escape(webDomain), RegexOptions.Singleline | RegexOptions.IgnoreCase);
            return expression.IsMatch(url);
        }

        public static string FormatWebUrl(this string target)
        {
            if (IsWebUrl(target))
            {
                var schemeEnd = target.IndexOf("://", StringComparison.Ordinal);
                var pathStart = schemeEnd < 0 ? 0 : schemeEnd + 3;
                return target.Substring(0, pathStart) + target.Substring(pathStart).Replace("//", "/");
            }
            return target;
        }

        /// <summary>
        ///     This method used to remove all non alpha numberic character and return alphanumberic only
        /// </summary>
        /// <param name="target">The string to be formatted</param>
        /// <returns>The string only with alpha numberic</returns>
        public static string ToAlphaNumbericOnly(this string target)
        {
            if (string.IsNullOrEmpty(target))
            {
                return target;
            }

            target = target.Trim();

            return AlphaNumbericExpression.Replace(target, string.Empty);
        }

        /// <summary>
        ///     This method used to remove all non alpha character and return numberic only
        /// </summary>
        /// <param name="target">The string to be formatted</param>
        /// <returns>The string only with numberic</returns>
        public static string ToNumbericOnly(this string target)
        {
            if (string.IsNullOrEmpty(target))
            {
                return target;
            }

            target = target.Trim();

            return NumbericExpression.Replace(target, string.Empty);
        }

        /// <summary>
        ///     This method test the string with regular expression
        /// </summary>
        /// <param name="target">The string to be tested</param>
        /// <param name="expression">The expression to test with</param>
        /// <returns>Indicates if the test is successful</returns>
        public static bool Test(this string target, string expression)
        {
            // The pattern is compiled on each call, and an invalid one throws ArgumentException.
            var regex = new Regex(expression);

            return regex.IsMatch(target);
        }

        /// <summary>
        ///     This method used to convert from Base64 string and return string (Will perform considering to the encoding)
        /// </summary>
        /// <param name="target">The string to be converted from Base64</param>
        /// <param name="encoding">The encoding instance</param>
        /// <returns>The string</returns>
        public static string FromBase64String(this string target, Encoding encoding = null)
        {
            // ASCII is the default on both sides and turns characters above 127 into '?', so
            // non-ASCII text round-trips only when the same wider encoding, such as UTF8, is
            // passed here and to ToBase64String.
            return (encoding ?? Encoding.ASCII).GetString(Convert.FromBase64String(target));
        }

        /// <summary>
        ///     This method used to convert into Base64 string (Will perform considering to the encoding)
        /// </summary>
        /// <param name="target">The string to be converted into Base64</param>
        /// <param name="encoding">The encoding instance</param>
        /// <returns>The Base64 string</returns>
        public static string ToBase64String(this string target, Encoding encoding = null)
        {
            // Null gives null; the encoding must match the one later passed to FromBase64String.
            return target == null ? null : Convert.ToBase64String((encoding ?? Encoding.ASCII).GetBytes(target));
        }

        /// <summary>
        ///     This method used to check if the source is a Base64 string
        /// </summary>
        /// <param name="target">The string to be determined if it is a Base64 string</param>
        /// <returns>true - valid, false - not valid</returns>
        public static bool IsBase64String(this string target)
        {
            // Empty input returns false. A length that is not a multiple of four, such as "abc",
            // fails, while any four letters, such as "abcd", pass.
            if (string.IsNullOrEmpty(target))
            {
                return false;
            }

            try
            {
                Convert.FromBase64String(target);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        ///     This method used to convert from Base64 string and return byte array
        /// </summary>
        /// <param name="target">The string to be converted from Base64 string</param>
        /// <returns>The byte array</returns>
        public static byte[] FromBase64StringToBytes(this string target)
        {
            try
            {
                // Null, empty and malformed input all give null instead of throwing.
                return string.IsNullOrEmpty(target) ? null : Convert.FromBase64String(target);
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>
        ///     Convert a Hexadecimal String to byte array
        /// </summary>
        /// <param name="hexString">The string to be converted to Hexadecimal</param>
        /// <returns>The byte array</returns>
        public static byte[] FromHexadecimalString(this string hexString)
        {
            // Two hex digits per byte, in either case, e.g. "0A1f" gives { 0x0A, 0x1F }. An odd
            // length throws ArgumentException, a non-hex pair throws FormatException from
            // byte.Parse, and null throws.
            if (hexString.Length % 2 != 0)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
                    "The binary key cannot have an odd number of digits: {0}", hexString));
            }

            var HexAsBytes = new byte[hexString.Length / 2];
            for (var index = 0; index < HexAsBytes.Length; index++)
            {
                var byteValue = hexString.Substring(index * 2, 2);
                HexAsBytes[index] = byte.Parse(byteValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }

            return HexAsBytes;
        }

        /// <summary>
        /// Determines whether the specified character occurs within this string, using the specified comparison rules.
        /// </summary>
        /// <param name="s">The string to search in</param>
        /// <param name="value">The character to seek</param>
        /// <param name="comparison">The type of string comparison to perform</param>
        /// <returns></returns>
        public static bool Contains(this string s, string value, StringComparison comparison)
        {
            // Needed because string.Contains on .NET Framework has no StringComparison overload.
            // An empty value is found at index 0, so it returns true.
            return s.IndexOf(value, comparison) >= 0;
        }

        /// <summary>
        /// Determines whether the specified string occurs within this string, using a case-insensitive comparison.
        /// </summary>
        /// <param name="s">The string to search in</param>
        /// <param name="value">The character to seek</param>
        /// <returns></returns>
        public static bool ContainsNeutral(this string s, string value)
        {
            // The three-argument call binds to the Contains extension above.
            return s.Contains(value, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Reports the zero-based index of the sub string occurring within this string using case-insensitive comparision
        /// </summary>
        /// <param name="s"></param>
        /// <param name="value">The character to seek</param>
        /// <returns></returns>
        public static int IndexOfNeutral(this string s, string value)
        {
            return s.IndexOf(value, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Reports the zero-based index of the sub string occurring within this string using case-insensitive comparision
        /// </summary>
        /// <param name="s"></param>
        /// <param name="value">The character to seek</param>
        /// <param name="startIndex">The search starting position</param>
        /// <returns></returns>
        public static int IndexOfNeutral(this string s, string value, int startIndex)
        {
            return s.IndexOf(value, startIndex, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Determines whether this string and the specified string have the same value using case-insensitive comparision
        /// </summary>
        /// <param name="s"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool EqualsNeutral(this string s, string value)
        {
            // A null s throws; a null value gives false.
            return s.Equals(value, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        ///     This method used to replace instead of null or empty string with empty
        /// </summary>
        /// <param name="target">The target string to determined</param>
        /// <param name="source">The source string replace instead</param>
        /// <returns>
        ///     The original string provided if not null or empty, otherwise the source string used to replace
        /// </returns>
        public static string DisplayInsteadOfNullOrEmpty(this string target, string source)
        {
            // When both are null or empty the target comes back unchanged, so null stays null.
            return IsNullOrEmpty(target) && !IsNullOrEmpty(source) ? source : target;
        }

        /// <summary>
        ///     This method apply extra encoding using HttpUtility provided by .Net (Same as "JsEncode")
        /// </summary>
        /// <param name="source">The source string encode for java script</param>
        /// <returns>The encoded java script string</returns>
        public static string JavaScriptEncode(this string source)
        {
            return System.Web.HttpUtility.JavaScriptStringEncode(source);
        }

        /// <summary>
        ///     This method apply extra encoding using HttpUtility provided by .Net
        /// </summary>
        /// <param name="target">The source string encode for html</param>
        /// <returns>The encoded html string</returns>
        public static string HtmlEncode(this string target)
        {
            return System.Web.HttpUtility.HtmlEncode(target);
        }

        /// <summary>
        ///     This method apply extra html decoding using HttpUtility provided by .Net
        /// </summary>
        /// <param name="target">The source string decode back to to html</param>
        /// <returns>The decoded html string</returns>
        public static string HtmlDecode(this string target)
        {
            return System.Web.HttpUtility.HtmlDecode(target);
        }

        public static string UrlEncode(this string target)
        {
            return System.Web.HttpUtility.UrlEncode(target);
        }

        public static string UrlDecode(this string target)
        {
            return System.Web.HttpUtility.UrlDecode(target);
        }

        /// <summary>
        ///     This method apply extra encoding using HttpUtility provided by .Net
        /// </summary>
        /// <param name="text">The string value for HTML encoding</param>
        /// <returns></returns>
        public static string TextToHtml(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            // Encodes before inserting tags so the <br/> markup itself is not escaped.
            var retVal = HtmlEncode(text);

            if (!(retVal.Contains("\r") || retVal.Contains("\n")))
            {
                return retVal;
            }

            var sBuilder = new StringBuilder(retVal);
            // CRLF is replaced first so one Windows break yields one <br/> rather than two; e.g.
            // "a\r\nb" becomes "a<br/>b".
            sBuilder.Replace("\r\n", "<br/>");
            sBuilder.Replace("\r", "<br/>");
            sBuilder.Replace("\n", "<br/>");

            return sBuilder.ToString();
        }

        /// <summary>
        ///     This method determine if the source is a html
        /// </summary>
        /// <param name="target">The string to process</param>
        /// <returns>The input html</returns>
        public static bool IsHtml(this string target)
        {
            // A tag needs a non-space character right after '<' and no nested angle brackets, so
            // "1 < 2" does not count as HTML.
            return !string.IsNullOrEmpty(target) && HtmlExpression.IsMatch(target);
        }

        /// <summary>
        ///     This method strip the HTML in the source string
        /// </summary>
        /// <param name="target">The source string</param>
        /// <returns>The extracted string</returns>
        public static string StripHtml(this string target)
        {
            // Removes every tag-like span and keeps the text between, e.g. "<b>x</b>" gives "x";
            // entities stay encoded.
            return string.IsNullOrEmpty(target) ? target : HtmlExpression.Replace(target, string.Empty);
        }

        /// <summary>
        ///     Determines the last space occurrence in the source string and returns a substring where the string is broken in
        ///     such a way that no word is broken.
        ///     **Works best with HTML values, removes all HTML from source string first.
        /// </summary>
        /// <param name="target">The source string</param>
        /// <param name="index">Length of the output string</param>
        /// <returns>The extracted string</returns>
        public static string WrapAtNearestWholeWord(this string target, int index)
        {
            if (string.IsNullOrEmpty(target))
            {
                return target;
            }

            var textNoHtml = IsHtml(target) ? StripHtml(target) : target;

            // Spaces and line breaks become '|' markers so one character marks word boundaries
            // while cutting; tabs are dropped. A '|' already in the text counts as a boundary too
            // and comes back as a space.
            textNoHtml =
                textNoHtml.Trim()
                    .Replace(" ", "|")
                    .Replace("\r\n", "|")
                    .Replace("\n", "|")
                    .Replace("\t", string.Empty);

            // Cuts to at most index characters; a negative index makes Substring throw.
            var textToBreak = textNoHtml.Substring(0, index > textNoHtml.Length ? textNoHtml.Length : index);

            // With no boundary inside the cut, the text is returned cut mid-word.
            if (!textToBreak.Contains("|"))
            {
                return textToBreak;
            }

            // Backs up to the last boundary, e.g. "one two three" with index 9 gives "one|two|t",
            // then "one|two|" and finally "one two".
            textNoHtml = textToBreak.EndsWith("|")
                ? textNoHtml.Substring(0, textToBreak.Length)
                : textNoHtml.Substring(0, textToBreak.LastIndexOf("|", StringComparison.Ordinal) + 1);

            return textNoHtml.Replace("|", " ").Trim();
        }

        /// <summary>
        ///     This method used to replace the non displayable characters (ie. New line characters)
        /// </summary>
        /// <param name="target">The source string</param>
        /// <param name="replaceWith">The string to replace with</param>
        /// <returns>The processed output string</returns>
        public static string ReplaceNonDisplayCharacters(this string target, string replaceWith = " ")
        {
            if (string.IsNullOrEmpty(target))
            {
                return target;
            }

            var multilinePattern = new Regex(@"(\r\n|\r|\n|\t)+");

            // Each run of breaks and tabs becomes one replaceWith, e.g. "a\r\n\r\n\tb" becomes "a
            // b".
            return multilinePattern.Replace(target, replaceWith);
        }

        /// <summary>
        ///     This method used to convert the string to an equivalent int
        /// </summary>
        /// <param name="target">The string value to be converted</param>
        /// <returns>The converted value, int.MinValue when cannot convert</returns>
        public static int ToInt(this string target)
        {
            int result;
            // int.MinValue marks failure, so a genuine "-2147483648" cannot be told apart from bad
            // input; null also gives int.MinValue.
            return !int.TryParse(target, out result) ? int.MinValue : result;
        }

        /// <summary>
        ///     Helper method to convert comma separated IDs to an Array of Int.
        /// </summary>
        /// <param name="target">Comma delimited IDs into Array of int.</param>
        /// <returns></returns>
        public static int[] SplitIntIdList(this string target, string separator = ",")
        {
            // Null gives an empty array and an empty separator falls back to ","; empty entries
            // are dropped, so "1,,2," gives [1, 2]. Spaces around numbers are accepted, but a
            // non-numeric entry throws FormatException and a value beyond int range throws
            // OverflowException.
            return (target ?? "").Split(new[] { string.IsNullOrEmpty(separator) ? "," : separator }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
        }

        /// <summary>
        ///     This method used to reverse the string value
        /// </summary>
        /// <param name="target">The source string</param>
        /// <returns>The reversed string</returns>
        public static string Reverse(this string target)
        {
            // Reverses UTF-16 code units, so a character made of a surrogate pair ends up split.
            var charArray = target.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }

        /// <summary>
        ///     This method used to determine if the string is passed the minimum length.
        /// </summary>
        /// <param name="str">The string to tested</param>
        /// <param name="minimumLength">The minimum length to test against</param>
        /// <param name="defaultMinimumLength">The default minimum length when minimum length not provided</param>
        /// <returns>true - is at least minimum length, false - not minimum length</returns>
        public static bool IsMinimumLength(this string str, int? minimumLength, int defaultMinimumLength = 0)
        {
            if ((minimumLength == null) || (minimumLength == 0))
            {
                minimumLength = defaultMinimumLength;
            }

            // A minimum of zero or below means no limit, so even null passes; e.g. (null, null, 0)
            // is true and ("ab", null, 3) is false.
            return minimumLength <= 0 ? true : (!string.IsNullOrEmpty(str) && str.Length >= minimumLength);
        }

        /// <summary>
        ///     Whether the string holds at least one character.
        /// </summary>
        public static bool IsMinimumLength(this string str)
        {
            return str.IsMinimumLength(1);
        }

        /// <summary>
        ///     This method handy method for normalising the line breaks.
        /// </summary>
        /// <param name="target">The original string containing inconsistent breaks and/or no breaks</param>
        /// <returns>The normalised string containing appropriate breaks for the environment</returns>
        public static string NormaliseBreakLines(this string target)
        {
            // A null target throws on Length; an empty or one-character string is returned as is.
            var normalBreaks = true;

            for (var idx = 1; idx < target.Length; idx++)
            {
                // The XOR is true when exactly one half of a \r\n pair is present, i.e. a \r
                // followed by something else or a \n without a \r before it; any such pair forces
                // the rewrite.
                if ((target[idx - 1] == '\r' ^ target[idx] == '\n'))
                {
                    normalBreaks = false;
                    break;
                }
            }

            if (normalBreaks)
            {
                return target;
            }

            // Capacity reserves 10% above the input length because every lone \n or \r grows into
            // two characters.
            var builder = new StringBuilder(target, (int) (target.Length*1.1));
            // Order matters: CRLF pairs collapse to \r first and lone \n become \r, so the last
            // pass turns every break into exactly one \r\n; e.g. "a\nb\r\nc" becomes "a\rb\rc" and
            // then "a\r\nb\r\nc". Expanding \n first would double the existing pairs.
            builder.Replace("\r\n", "\r");
            builder.Replace("\n", "\r");
            builder.Replace("\r", "\r\n");
            return builder.ToString();
        }

        /// <summary>
        ///     This method used to replace multiple break lines with a specified white space
        /// </summary>
        /// <param name="target">The source string</param>
        /// <returns>The processed string</returns>
        public static string ReplaceMultipleBreakLinesWithWhiteSpaces(this string target)
        {
            return string.IsNullOrEmpty(target) ? target : BreakLinesWithWhiteSpacesExpression.Replace(target, "\r\n");
        }

        /// <summary>
        /// Helper method to minimize ugly string.IsNullOrEmpty(strVariable) line.
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static bool IsNullOrEmpty(this string target)
        {
            return string.IsNullOrEmpty(target);
        }

        /// <summary>
        ///     This method returns if the source string is empty or same as the comparison name
        /// </summary>
        /// <param name="str">The source to string to compared</param>
        /// <param name="compareName">The target name to compared to</param>
        /// <param name="ignoreCase">Use to indicate if case should be ignored when comparing the name</param>
        /// <returns>Whether the source string is equal to the target name</returns>
        public static bool IsEmptyOrEquals(this string str, string compareName, bool ignoreCase = false)
        {
            // Null or empty always counts as a match, whatever compareName is; the
            // case-insensitive comparison uses the current culture, otherwise it is ordinal.
            return string.IsNullOrEmpty(str) || string.Equals(str, compareName, ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.Ordinal);
        }

        /// <summary>
        ///     This method used to covert the string to SQL format
        /// </summary>
        /// <param name="str"> any string that is to be sent to database layer</param>
        /// <returns>Formated string suitable for valid SQL</returns>
        public static string SqlString(this string str)
        {
            // Single quotes are doubled before wrapping, so "O'Neil" becomes 'O''Neil'; doing it
            // after Quoted would double the wrapping quotes too. Both null and empty give the
            // unquoted keyword NULL.
            return string.IsNullOrEmpty(str) ? "NULL" : str.Replace("'", "''").Quoted();
        }

        #endregion Action - Method
    }
}
