/*
 * RTF control words for a line break, a tab and a page break.
 */
namespace Ixledor.Common.Components.Syntaxer.Constants
{
    public static class RichTextToken
    {
        public const string NewLine = @"\line";

        public const string Tab = @"\tab";

        public const string Page = @"\page";

    }
}
