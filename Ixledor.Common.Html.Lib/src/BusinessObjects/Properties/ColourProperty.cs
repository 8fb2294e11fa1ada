/*
 * Produces a "color" declaration from either a literal CSS value or an HtmlColor, whose enum
 * member name becomes the value.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;
using Ixledor.Common.Html.Lib.Enums;

namespace Ixledor.Common.Html.Lib.BusinessObjects.Properties
{
    public class ColourProperty : BaseHtmlProperty
    {
        public ColourProperty(string value)
        {
            Value = value;
            Name = "color";
        }

        public ColourProperty(HtmlColor value)
        {
            Value = value.ToString();
            Name = "color";
        }

    }
}
