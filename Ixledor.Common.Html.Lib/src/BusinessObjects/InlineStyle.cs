/*
 * Collects CSS properties in the order they were added and joins their declarations into the text
 * of a style attribute.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;
using System.Collections.Generic;

namespace Ixledor.Common.Html.Lib.BusinessObjects
{
    public class InlineStyle
    {
        private readonly List<BaseHtmlProperty> _properties = new List<BaseHtmlProperty>();

        public InlineStyle(IEnumerable<BaseHtmlProperty> properties)
        {
            // A null sequence gives an empty style.
            if (properties != null)
            {
                foreach (var baseHtmlProperty in properties)
                {
                    AddProperty(baseHtmlProperty);
                }
            }
        }

        public BaseHtmlProperty AddProperty(BaseHtmlProperty property)
        {
            _properties.Add(property);
            return property;
        }

        public string Html
        {
            get
            {
                // Each declaration is followed by a space. Two properties give "color: red;
                // height: 10px; " with a trailing space, and no properties give "".
                string text = "";
                foreach (var property in _properties)
                {
                    text += property.Html + " ";
                }

                return text;
            }
        }
    }
}
