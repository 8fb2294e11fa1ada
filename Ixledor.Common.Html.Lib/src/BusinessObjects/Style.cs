/*
 * Holds a named CSS class and its declarations for HtmlDocument's style block.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;
using System.Collections.Generic;

namespace Ixledor.Common.Html.Lib.BusinessObjects
{
    public class Style
    {
        public Style(string name)
        {
            // A single leading dot is removed, so ".note" and "note" store the same name.
            // HtmlDocument adds the dot back when rendering, and null or empty names are kept
            // unchanged.
            if (!string.IsNullOrEmpty(name) && name[0] == '.')
            {
                name = name.Substring(1, name.Length - 1);
            }

            Name = name;
            Properties = new List<BaseHtmlProperty>();
        }

        public List<BaseHtmlProperty> Properties { get; private set; }

        public string Name { get; private set; }

        public void AddProperty(BaseHtmlProperty property)
        {
            Properties.Add(property);
        }
    }
}
