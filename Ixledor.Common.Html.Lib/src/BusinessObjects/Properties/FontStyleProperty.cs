/*
 * Produces a "font-style" declaration whose value is computed at render time from the stored
 * HtmlFontStyle, rather than being stored in Value.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;
using Ixledor.Common.Html.Lib.Enums;

namespace Ixledor.Common.Html.Lib.BusinessObjects.Properties
{
    public class FontStyleProperty : BaseHtmlProperty
    {
        private readonly HtmlFontStyle _style;

        public FontStyleProperty(HtmlFontStyle style)
        {
            _style = style;
            Name = "font-style";
        }

        /// <summary>
        /// Normal, Italic and Oblique map to their CSS keywords; any other enum value gives an
        /// empty value.
        /// </summary>
        protected override string GetValue()
        {
            switch (_style)
            {
                case HtmlFontStyle.Normal:
                    return "normal";
                case HtmlFontStyle.Italic:
                    return "italic";
                case HtmlFontStyle.Oblique:
                    return "oblique";
                default:
                    return "";
            }
        }     
    }
}
