/*
 * Backslashes are doubled first, so the control words added afterwards keep a single backslash;
 * only "\r\n" becomes \line.
 */
namespace Ixledor.Common.Components.Syntaxer.Helpers.RichText
{
    public static class RtfHelper
    {
        public static string CleanText(string text)
        {
            text = text.Replace("\\", @"\\");
            text = text.Replace("\t", @"\tab ");
            text = text.Replace("\r\n", @"\line ");
            return text;
        }
    }
}
