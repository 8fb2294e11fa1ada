/*
 * Renders a div that wraps child body items in the order they were added, with an optional style
 * attribute built from an InlineStyle.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;
using System.Collections.Generic;
using System.Text;

namespace Ixledor.Common.Html.Lib.BusinessObjects
{
    public class Divider : BaseHtmlBodyItem
    {
        private readonly List<BaseHtmlBodyItem> _items = new List<BaseHtmlBodyItem>();
        private InlineStyle _style;

        public Divider(string className, InlineStyle style) : base(className)
        {
            _style = style;
        }

        /// <summary>
        /// Returns the same item so the caller can keep configuring it. The child's Html is read
        /// only when the divider renders, so changes made after adding still appear.
        /// </summary>
        public BaseHtmlBodyItem AddItem(BaseHtmlBodyItem item)
        {
            _items.Add(item);
            return item;
        }

        public override string Html
        {
            get
            {
                var str = new StringBuilder();
                // A null style gives "<div >" with no style attribute.
                str.AppendLine($"<div {(_style == null ? "" : "style=\"" + _style.Html + "\"")}>");
                str.AppendLine("");
                foreach (var item in _items)
                {
                    str.AppendLine(item.Html);
                    str.AppendLine("");
                }
                str.AppendLine("</div>");
                return str.ToString();
            }
        }
    }
}
