/*
 * Produces a "font-weight" declaration whose value is fixed once, in the constructor, from an
 * HtmlFontWeight.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;
using Ixledor.Common.Html.Lib.Enums;

namespace Ixledor.Common.Html.Lib.BusinessObjects.Properties
{
    public class FontWeightProperty : BaseHtmlProperty
    {
        public FontWeightProperty(HtmlFontWeight fonrWeight)
        {
            // Only Normal and Bold set a value; any other weight leaves Value unset.
            switch (fonrWeight)
            {
                case HtmlFontWeight.Normal:
                    Value = "normal";
                    break;
                case HtmlFontWeight.Bold:
                    Value = "bold";
                    break;
            }

            Name = "font-weight";
        }
    }
}
