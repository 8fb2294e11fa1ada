using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Ixledor.Common.Lib.Infrastructure.Web
{
    /// <summary>
    /// The default font of HTML content written or shown in the program (browser, editor, mail), the
    /// scroll bar style, and the inline styles that keep the font where a mail reader does not inherit it.
    /// </summary>
    public static class WebCssStyle
    {
        /// <summary>
        /// The editor's font list: entries "label/font families" separated by semicolons.
        /// </summary>
        public const string FontNamesForCkEditor = "Arial/Arial, Helvetica, sans-serif;Calibri/Calibri, sans-serif;Courier New/Courier New, Courier, monospace;Segoe UI/Segoe UI, sans-serif;Tahoma/Tahoma, Geneva, sans-serif;Times New Roman/Times New Roman, Times, serif;Verdana/Verdana, Geneva, sans-serif";

        /// <summary>
        /// The editor's font sizes: entries "label/size" separated by semicolons.
        /// </summary>
        public const string FontSizesForCkEditor = "8/8px;9/9px;10/10px;11/11px;12/12px;14/14px;16/16px;18/18px;20/20px;24/24px;28/28px;36/36px";

        private const string ScrollStyle = "::-webkit-scrollbar {  width: 7px;} ::-webkit-scrollbar-track {  background-color: #F1F3F5;} ::-webkit-scrollbar-thumb {  background-color: #D9DFE6;  border-radius: 4px;}";

        public static string GetCurrentBodyStyle()
        {
            return $"body {{ font-family: '{DefaultFontName}'; font-size: {DefaultFontSize}px; }}";
        }

        /// <summary>
        /// Wraps the HTML in a document whose style sheet gives the default font and scroll bars.
        /// </summary>
        public static string GetHtmlWithDefaultFontAndCssStyle(string html)
        {
            return $"<html><head><meta charset=\"utf-8\"><style>{GetCurrentBodyStyle()} {ScrollStyle}</style></head><body>{html}</body></html>";
        }

        /// <summary>
        /// A script that adds the scroll bar style to the page that is loaded.
        /// </summary>
        public static string GetScrollStyleByJavaScript()
        {
            return "(function() { var style = document.createElement('style'); style.innerHTML = '" + ScrollStyle + "'; document.head.appendChild(style); })();";
        }

        public static string DefaultFontName { get; set; } = "Segoe UI";

        public static int DefaultFontSize { get; set; } = 12;

        /// <summary>
        /// Table cells do not take the font of the element around the table in every mail reader.
        /// </summary>
        public static IDictionary<string, string> DefaultInlineStyles => new Dictionary<string, string>
        {
            { "td", DefaultFontStyle },
            { "th", DefaultFontStyle }
        };

        /// <summary>
        /// Wraps the content of the body (or the whole HTML where it has no body) in a div with the default font.
        /// </summary>
        public static string GetHtmlWithDefaultFont(string html)
        {
            var open = $"<div style=\"{DefaultFontStyle}\">";
            var body = Regex.Match(html ?? string.Empty, @"<body[^>]*>(.*)</body>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return body.Success
                ? html.Substring(0, body.Groups[1].Index) + open + body.Groups[1].Value + "</div>" + html.Substring(body.Groups[1].Index + body.Groups[1].Length)
                : open + html + "</div>";
        }

        private static string DefaultFontStyle => $"font-family: '{DefaultFontName}'; font-size: {DefaultFontSize}px;";
    }
}
