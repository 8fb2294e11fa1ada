/*
 * Produces a "color" declaration, the same output as ColourProperty, from either a literal CSS
 * value or the member name of an HtmlColor.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;
using Ixledor.Common.Html.Lib.Enums;

namespace Ixledor.Common.Html.Lib.BusinessObjects.Properties
{
    public class ForegroundProperty : BaseHtmlProperty
    {
        public ForegroundProperty(string value)
        {
            Value = value;
            Name = "color";
        }

        public ForegroundProperty(HtmlColor value)
        {
            Value = value.ToString();
            Name = "color";
        }
    }
}
