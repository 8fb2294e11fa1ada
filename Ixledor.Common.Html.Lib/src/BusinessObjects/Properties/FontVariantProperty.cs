/*
 * Produces a "font-variant" declaration, translating the stored HtmlFontVariant into its value
 * each time Html is read.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;
using Ixledor.Common.Html.Lib.Enums;

namespace Ixledor.Common.Html.Lib.BusinessObjects.Properties
{
    public class FontVariantProperty : BaseHtmlProperty
    {
        private readonly HtmlFontVariant _fontVariant;

        public FontVariantProperty(HtmlFontVariant fontVariant)
        {
            _fontVariant = fontVariant;
            Name = "font-variant";
        }

        /// <summary>
        /// SmallCaps maps to the hyphenated keyword "small-caps" and Normal maps to "normal";
        /// values without a case give an empty value.
        /// </summary>
        protected override string GetValue()
        {
            switch (_fontVariant)
            {
                case HtmlFontVariant.Normal:
                    return "normal";
                case HtmlFontVariant.SmallCaps:
                    return "small-caps";
                case HtmlFontVariant.Inherited:
                    return "inherited";
                default:
                    return "";
            }
        }
    }
}
