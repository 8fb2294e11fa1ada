namespace Ixledor.Common.Lib.Infrastructure.Web
{
    /// <summary>
    /// The default font and the scroll bar style that HTML shown in the program's browser and
    /// editor is given.
    /// </summary>
    public static class WebCssStyle
    {
        public const string DefaultFontName = "Segoe UI";
        public const int DefaultFontSize = 12;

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
    }
}
