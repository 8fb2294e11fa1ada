using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Ixledor.Common.Lib.Infrastructure.Web
{
    /// <summary>
    /// The default font of HTML content written in the program, and the inline styles that keep it
    /// where a mail reader does not inherit it.
    /// </summary>
    public static class WebCssStyle
    {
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
