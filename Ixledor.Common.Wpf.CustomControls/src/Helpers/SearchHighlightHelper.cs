/*
 * Builds the highlight rules for search-query text. Each rule pairs a regex with an RGB foreground
 * value, and the three operator rules also set upper-case character casing. The operators OR, NEAR
 * and NOT match in any casing, because the inline (?i) applies to the rest of each pattern. The
 * other rules mark a * directly after a word character, a comma on a line that begins with NEAR,
 * and double-quoted text.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using Ixledor.Common.Wpf.CustomControls.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Helpers
{
    public static class SearchHighlightHelper
    {
        /// <summary>
        /// A new list and new Regex objects are built on every call, so callers can change the
        /// result without affecting one another.
        /// </summary>
        public static List<IxledorHighlightItem> GetSyntaxSearchHighLightSource()
        {
            // OR needs a single space on each side, so a leading OR is not matched. NEAR needs
            // word boundaries, so NEARBY is not matched. NOT accepts any whitespace before it,
            // including a line break, but only a space after it. In the comma rule NEAR is
            // case-sensitive, because there is no (?i). The quote rule needs at least one
            // character between the quotes.
            return new List<IxledorHighlightItem>
            {
                new IxledorHighlightItem
                {
                    CharacterCasing = CharacterCasing.Upper,
                    ForegroundFromRgb = 0x6194FD,
                    RegexItem = new Regex(@"\x20(?i)OR\x20")
                },
                new IxledorHighlightItem
                {
                    CharacterCasing = CharacterCasing.Upper,
                    ForegroundFromRgb = 0xFBB755,
                    RegexItem = new Regex(@"\b(?i)NEAR\b")
                },
                new IxledorHighlightItem
                {
                    CharacterCasing = CharacterCasing.Upper,
                    ForegroundFromRgb = 0xDC555C,
                    RegexItem = new Regex(@"\s(?i)NOT\x20")
                },
                new IxledorHighlightItem
                {
                    ForegroundFromRgb = 0x4DC292,
                    RegexItem = new Regex(@"(?<=\w)[*]", RegexOptions.Multiline)
                },
                new IxledorHighlightItem
                {
                    ForegroundFromRgb = 0xFBB755,
                    RegexItem = new Regex(@"(?<=^\s*NEAR[^\r\n]+)+[,]", RegexOptions.Multiline)
                },
                new IxledorHighlightItem
                {
                    ForegroundFromRgb = 0x2D4760,
                    RegexItem = new Regex("(\"[^\\\"]+\")")
                }
            };
        }
    }
}
