using System.Text;

namespace Ixledor.Common.Lib.Extensions
{
    /// <summary>
    /// StringBuilderExtension provides some extensions for the StringBuilder class
    /// </summary>
    public static class StringBuilderExtension
    {
        /// <summary>
        /// Truncats the stringbuilder to the specified char length
        /// </summary>
        /// <param name="stringBuilder">The string builder.</param>
        /// <param name="maxLength">The max length.</param>
        public static void Truncate(this StringBuilder stringBuilder, int maxLength)
        {
            // Shorter content is left untouched; a negative maxLength throws when set.
            if (stringBuilder.Length > maxLength)
                stringBuilder.Length = maxLength;
        }
    }
}
