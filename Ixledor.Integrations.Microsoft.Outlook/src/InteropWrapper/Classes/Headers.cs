using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    /// <summary>
    ///     Outlook VBA version http://support.microsoft.com/kb/276162 (The "lost" Reply-ID for Outlook 98, 2000, 2002, and 2003)
    /// </summary>
    public class Headers : IHeaders
    {
        /// <summary>
        /// Each header must start a line and end with CRLF, so a last header without a trailing
        /// CRLF is dropped. A CRLF followed by a space or tab is a folded continuation and stays in
        /// the value.
        /// </summary>
        private const string HeaderRegexPattern = @"^(?<header_key>[-A-Za-z0-9]+)(?<separator>:[ \t]*)(?<header_value>([^\r\n]|\r\n[ \t]+)*)(?<terminator>\r\n)";

        private static readonly Regex HeaderRegex = new Regex(HeaderRegexPattern, RegexOptions.Multiline | RegexOptions.Compiled);

        internal Headers(string headersRaw)
        {
            var matches = HeaderRegex.Matches(headersRaw).Cast<Match>();
            // Keys are lower-cased so lookups ignore case. Repeated headers all stay in the
            // lookup, but the getters read only the first.
            Items = matches.ToLookup(h => h.Groups["header_key"].Value.ToLowerInvariant(), h => h.Groups["header_value"].Value);
        }

        public string InReplyTo
        {
            get
            {
                if (Items == null) return null;

                string inReplyTo = null;
                if (Items.Contains("in-reply-to"))
                {
                    inReplyTo = Items["in-reply-to"].First();
                }

                return inReplyTo;
            }
        }

        public ILookup<string, string> Items { get; }

        public string MessageId
        {
            get
            {
                if (Items == null) return null;

                string id = null;
                if (Items.Contains("message-id"))
                {
                    id = Items["message-id"].First();
                }

                return id;
            }
        }

        /// <summary>
        ///     The list of message IDs in the references field.  Each one is a full message ID (that is, includes the brackets,
        ///     which should be kept when it is saved. (Setting it incorrectly changes the times on the message.)  If there is no
        ///     references field, returns the null reference, (make sure your code checks for this first.)
        /// </summary>
        public IList<string> References
        {
            get
            {
                if (Items == null || !Items.Contains("references")) return null;
                // Only spaces separate IDs, so a folded value keeps its CRLF and tab inside an
                // entry.
                return Items["references"].First().Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            }
        }
    }
}
