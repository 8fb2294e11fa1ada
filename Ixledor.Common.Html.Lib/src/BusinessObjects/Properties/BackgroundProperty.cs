/*
 * Produces a "background-color" declaration either from a raw CSS value string or from an
 * HtmlColor, whose enum member name is used as the value text.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;
using Ixledor.Common.Html.Lib.Enums;

namespace Ixledor.Common.Html.Lib.BusinessObjects.Properties
{
    public class BackgroundProperty : BaseHtmlProperty
    {

        public BackgroundProperty(string value)
        {
            Value = value;
            Name = "background-color";
        }

        public BackgroundProperty(HtmlColor value)
        {
            Value = value.ToString();
            Name = "background-color";
        }
    }
}
