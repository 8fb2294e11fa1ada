/*
 * Keeps the ordered list of Style entries that HtmlDocument renders into its style block; AddStyle
 * returns its argument so the style can be filled in afterwards.
 */
using System.Collections.Generic;

namespace Ixledor.Common.Html.Lib.BusinessObjects
{
    public class StyleDefinition
    {

        public StyleDefinition ()
        {
            Styles = new List<Style>();
        }

        public List<Style> Styles { get; private set; }

        public Style AddStyle(Style style)
        {
            Styles.Add(style);
            return style;
        }
    }
}
