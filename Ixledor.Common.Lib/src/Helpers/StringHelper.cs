/*
 * Stateless string utilities: random strings, line extraction, whitespace removal, splitting,
 * casing, character filtering, keyword matching and character counts. Methods differ on empty
 * input: some return null, some return the input, some return an empty array or zero, and a few
 * dereference the input directly. ToSingleLine builds on SingleLine, and MatchesMultiText builds
 * on Split.
 */
namespace Ixledor.Common.Lib.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Globalization;
    using System.Security.Cryptography;

    public static class StringHelper
    {
        /// <summary>
        /// Holds 66 characters: 26 upper-case letters, 26 lower-case letters, 10 digits and 4
        /// symbols.
        /// </summary>
        private const string AvailableCharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789!@#$";

        private const char CarriageReturn = '\r';
        private const char NewLineFeed = '\n';

        /// <summary>
        /// One shared 4-byte buffer is refilled for each character. ToArray forces every draw while
        /// the provider is still inside the using block. A negative length makes Enumerable.Repeat
        /// throw, and zero gives an empty string.
        /// </summary>
        public static string GenerateRandom(int length)
        {
            using (var random = new RNGCryptoServiceProvider())
            {
                var buffer = new byte[4];
                return new string(Enumerable.Repeat(AvailableCharacters, length)
                                      .Select(s =>
                                      {
                                          random.GetBytes(buffer);
                                          return s[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)s.Length)];
                                      })
                                      .ToArray());
            }
        }

        public static string ExtractLine(string inputString, int lineNumber)
        {
            if (string.IsNullOrEmpty(inputString))
            {
                return null;
            }

            int currentLineNumber = 1;
            int index = 0;
            while (index < inputString.Length)
            {
                if (lineNumber == currentLineNumber)
                {
                    // Skipping all the line breaks at the start of the line
                    while (index < inputString.Length && (inputString[index] == CarriageReturn || inputString[index] == NewLineFeed))
                    {
                        index++;
                    }

                    for (int n = index; n < inputString.Length; n++)
                    {
                        if (inputString[n] == CarriageReturn || inputString[n] == NewLineFeed)
                        {
                            // Stops at the first break character after the line's start.
                            return inputString.Substring(index, n - index);
                        }

                        // Reached the last character without a break, so the line runs to the end
                        // of the string.
                        if (n >= inputString.Length - 1)
                        {
                            return inputString.Substring(index, n - index + 1);
                        }
                    }
                }

                if (index < inputString.Length && (inputString[index] == CarriageReturn || inputString[index] == NewLineFeed))
                {
                    currentLineNumber++;
                    // Skipping all the line breaks at the start of the next line
                    while (index < inputString.Length && (inputString[index] == CarriageReturn || inputString[index] == NewLineFeed))
                    {
                        index++;
                    }
                }
                else
                {
                    index++;
                }
            }

            return null;
        }

        public static bool IsDigit(char ch)
        {
            return char.IsDigit(ch);
        }

        /// <summary>
        /// Reverses UTF-16 code units one by one. A surrogate pair therefore ends up in reversed
        /// order.
        /// </summary>
        public static string ReverseString(string inputString)
        {
            if (string.IsNullOrEmpty(inputString))
            {
                return inputString;
            }

            char[] charArrray = inputString.ToCharArray();
            Array.Reverse(charArrray);

            return new string(charArrray);
        }

        /// <summary>
        /// Removes only the ' ' character; tabs and line breaks stay. A null input throws a
        /// NullReferenceException.
        /// </summary>
        public static string RemoveAllSpaces(string inputString)
        {
            return inputString.Replace(" ", "");
        }

        /// <summary>
        /// Removes every character with a code up to 32, which covers spaces, tabs and line breaks,
        /// from the whole string. It does not remove non-ASCII whitespace inside the string. "a  b
        /// c" gives "abc", and null gives null.
        /// </summary>
        public static string RemoveAllWhiteSpaces(string inputString)
        {
            if (inputString == null)
            {
                return null;
            }

            inputString = inputString.Trim();

            int numberOfChars = inputString.Length;
            string trimmedString = "";
            int firstNonWhiteSpaceCharPos = 0;
            bool lastCharWasWhiteSpace = false;
            for (int n = 0; n < numberOfChars; n++)
            {
                // Forcing entry at the last character flushes the pending run of non-whitespace
                // characters.
                if (inputString[n] <= ' ' || n == numberOfChars - 1)
                {
                    if (!lastCharWasWhiteSpace)
                    {
                        // Appends the run that began at firstNonWhiteSpaceCharPos. When n is the
                        // final character, that character is included.
                        trimmedString += inputString.Substring(firstNonWhiteSpaceCharPos, n - firstNonWhiteSpaceCharPos + ((n == numberOfChars - 1) ? 1 : 0));
                    }
                    else if (inputString[n] > ' ')
                    {
                        // A single final character that follows whitespace has no pending run, so
                        // it is added directly.
                        trimmedString += inputString[n];
                    }

                    lastCharWasWhiteSpace = true;
                }
                else
                {
                    if (lastCharWasWhiteSpace)
                    {
                        firstNonWhiteSpaceCharPos = n;
                    }

                    lastCharWasWhiteSpace = false;
                }
            }

            return trimmedString;
        }

        public static string[] Split(string str, char delimeter, bool removeEmpty = false, bool trim = false)
        {
            return Split(str, delimeter.ToString(CultureInfo.InvariantCulture), removeEmpty, trim);
        }

        /// <summary>
        /// Searches for the delimiter ordinally. Split("a,,b", ",") gives ["a", "", "b"], and with
        /// removeEmpty it gives ["a", "b"]. A trailing delimiter adds no empty token at the end,
        /// and null or empty input gives an empty array.
        /// </summary>
        public static string[] Split(string str, string delimeter, bool removeEmpty = false, bool trim = false)
        {
            if (string.IsNullOrEmpty(str))
            {
                return new string[] { };
            }

            List<string> strResult = new List<string>();
            while (!string.IsNullOrEmpty(str))
            {
                int pos = str.IndexOf(delimeter, StringComparison.Ordinal);
                if (pos < 0)
                {
                    if (trim)
                    {
                        str = str.Trim();
                    }

                    if (removeEmpty && string.IsNullOrEmpty(str))
                    {
                        break;
                    }

                    strResult.Add(str);
                    break;
                }

                string token = str.Substring(0, pos);
                if (!removeEmpty || !string.IsNullOrEmpty(token))
                {
                    if (trim)
                    {
                        token = token.Trim();
                    }

                    strResult.Add(token);
                }

                str = str.Remove(0, pos + delimeter.Length);
            }

            return strResult.ToArray();
        }

        public static string JoinItems(IEnumerable<string> lines, string joinString)
        {
            return string.Join(joinString, lines);
        }

        /// <summary>
        /// Upper-cases a character when it starts the text or follows a character up to ' ', '.',
        /// '-' or ','. Every other character is lowered using the current culture, so "mary-ann
        /// o'neil" becomes "Mary-Ann O'neil".
        /// </summary>
        public static string ToTitleCase(string text)
        {
            if (text == null)
            {
                return null;
            }

            char[] res = text.ToArray();
            for (int i = 0; i < res.Length; i++)
            {
                char c = res[i];
                c = c > ' ' && (i == 0 || res[i - 1] <= ' ' || res[i - 1] == '.' || res[i - 1] == '-' || res[i - 1] == ',') ?
                    char.ToUpper(c) :
                    char.ToLower(c);

                res[i] = c;
            }

            return new string(res);
        }

        /// <summary>
        /// Keeps letters and Unicode whitespace from any script, so "A1 b!" gives "A b". Null or
        /// empty input gives null.
        /// </summary>
        public static string ToCharsAndSpacesOnly(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            string str = "";
            string inputText = text;
            for (int i = 0; i < inputText.Length; i++)
            {
                char c = inputText[i];
                if (char.IsLetter(c) || char.IsWhiteSpace(c))
                {
                    str += c.ToString();
                }
            }

            return str;
        }

        /// <summary>
        /// Trims the text, optionally limits runs of Environment.NewLine to maxRepetitiveLines,
        /// then joins the lines with separator. A null separator falls back to " ", and null or
        /// empty text gives null.
        /// </summary>
        public static string ToSingleLine(string text, string separator = " ", int? maxRepetitiveLines = null)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            };

            string res = text.Trim();
            if (maxRepetitiveLines != null)
            {
                var rep = "";
                for (int i = 1; i <= maxRepetitiveLines; i++)
                {
                    rep += Environment.NewLine;
                }

                var strToRemove = rep + Environment.NewLine;
                // Loops because one Replace pass can leave new pairs. With a limit of 1, three
                // newlines become two after the first pass and one after the second. A limit of 0
                // removes every newline.
                while (res.IndexOf(strToRemove, StringComparison.CurrentCulture) >= 0)
                {
                    res = res.Replace(strToRemove, rep);
                }
            }

            return SingleLine(res, separator ?? " ");
        }

        /// <summary>
        /// Every space-separated keyword in filterText must occur somewhere in text after both are
        /// lower-cased, so "red car" matches "A Red sports Car". An empty filter matches anything,
        /// including null text.
        /// </summary>
        public static bool MatchesMultiText(string filterText, string text)
        {
            if (string.IsNullOrEmpty(filterText))
            {
                return true;
            }

            string[] keywords = Split(filterText.ToLower(), " ");

            if (keywords == null)
            {
                return true;
            }

            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            text = text.ToLower();
            foreach (string keyword in keywords)
            {
                if (!string.IsNullOrEmpty(keyword))
                {
                    if (!text.Contains(keyword))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Each character, once upper-cased, must be an ASCII letter A–Z when allowCharacters is
        /// set, or a digit 0–9 when allowNumeric is set. With both flags false, any non-empty
        /// string fails, and null or empty input gives false.
        /// </summary>
        public static bool ContainsOnlyCharactersOfType(string str, bool allowCharacters, bool allowNumeric)
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }

            foreach (char c in str)
            {
                char upperChar = Char.ToUpper(c);
                if (!allowCharacters || upperChar < 'A' || upperChar > 'Z')
                {
                    if (!allowNumeric || upperChar < '0' || upperChar > '9')
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Counts characters whose upper-case form is A–Z, so "a1B" gives 2.
        /// </summary>
        public static int ASCIIAlphaCharacterCount(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }

            int count = 0;

            foreach (char c in str)
            {
                char upperChar = Char.ToUpper(c);
                if (upperChar >= 'A' && upperChar <= 'Z')
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Counts only '0' to '9', unlike IsDigit, which accepts any Unicode decimal digit. "a1B22"
        /// gives 3.
        /// </summary>
        public static int NumericCharacterCount(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }

            int count = 0;

            foreach (char c in str)
            {
                if (c >= '0' && c <= '9')
                {
                    count++;
                }
            }

            return count;
        }

        public static string SingleLine(string lines, string seperator = " - ")
        {
            // "\r\n" is replaced before "\n", so each Windows line break becomes one separator
            // rather than two. "a\r\nb\nc" gives "a - b - c", and a lone "\r" is kept.
            return !string.IsNullOrEmpty(lines) ? lines.Replace("\r\n", seperator).Replace("\n", seperator) : null;
        }
    }
}
