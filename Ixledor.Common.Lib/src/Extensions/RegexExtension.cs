using System.Text.RegularExpressions;

namespace Ixledor.Common.Lib.Extensions
{
    /// <summary>
    /// RegexExtension.
    /// </summary>
    public static class RegexExtension
    {
        /// <summary>
        /// Determines whether [is full match] [the specified regex].
        /// </summary>
        /// <param name="target">The regex.</param>
        /// <param name="input">The input.</param>
        /// <returns><c>true</c> if [is full match] [the specified regex]; otherwise, <c>false</c>.</returns>
        public static bool IsFullMatch(this Regex target, string input)
        {
            var match = target.Match(input);
            // The match must start at 0 and cover the whole input, unlike IsMatch which accepts a
            // substring.
            return match.Success && match.Index == 0 && match.Length == input.Length;
        }
    }
}
