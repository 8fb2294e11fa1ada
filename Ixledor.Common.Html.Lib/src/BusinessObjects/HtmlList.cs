/*
 * Renders an ordered or unordered HTML list from ListItem objects kept in insertion order. The
 * constructor and both AddItem overloads feed the same private list. Html reads that list fresh on
 * each call, so items added after construction are included. The tag name, id, class and optional
 * start attribute are all chosen at render time from the stored settings.
 */
using System.Collections.Generic;
using System.Text;
using Ixledor.Common.Html.Lib.BusinessObjects.Base;
using Ixledor.Common.Html.Lib.Enums;

namespace Ixledor.Common.Html.Lib.BusinessObjects
{
    public class HtmlList : BaseHtmlBodyItem
    {
        private readonly ListOrderType _listOrderType;
        private readonly string _start;
        private ListPrefixType _listPrefixType;
        private readonly List<ListItem> _items = new List<ListItem>();

        public HtmlList(string className, ListOrderType listOrderType, ListPrefixType listPrefixType, string start, IEnumerable<ListItem> items) : base(className)
        {
            _start = start;
            _listOrderType = listOrderType;
            _listPrefixType = listPrefixType;
            // A null items sequence just starts an empty list.
            if (items != null)
            {
                foreach (var item in items)
                {
                    AddItem(item);
                }
            }
        }

        public override string Html
        {
            get
            {
                var str = new StringBuilder();
                // For example, Ordered with start "3" and class "steps" gives an opening tag of ol
                // with class="steps" and start="3", and the matching closing tag uses the same
                // name.
                str.AppendLine($"    <{ListOrderTypeText}{IdAssignment}{ClassAssignment}{StartAssignment}>");
                foreach (var item in _items)
                {
                    str.AppendLine("      " + item.Html);
                }
                str.AppendLine($"    </{ListOrderTypeText}>");
                return str.ToString();
            }
        }

        private string ListOrderTypeText
        {
            get
            {
                switch (_listOrderType)
                {
                    case ListOrderType.Ordered:
                        return "ol";
                    case ListOrderType.Unordered:
                        return "ul";
                    default:
                        return "";
                }
            }
        }

        private string ListPrefixTypeText
        {
            get
            {
                switch (_listPrefixType)
                {
                    case ListPrefixType.AlphaLower:
                        return "a";
                    case ListPrefixType.AlphaUpper:
                        return "A";
                    case ListPrefixType.Number:
                        return "1";
                    default:
                        return "";
                }
            }
        }

        private string StartAssignment
        {
            get
            {
                // The start attribute is written only for a non-empty value, so null or "" leaves
                // numbering at the HTML default.
                if (!string.IsNullOrEmpty(_start))
                {
                    return $" start=\"{_start}\"";
                }

                return "";
            }
        }


        public ListItem AddItem(ListItem item)
        {
            _items.Add(item);
            return item;
        }

        /// <summary>
        /// Builds the ListItem and routes it through the other overload. It returns the item so its
        /// Id can still be set before rendering.
        /// </summary>
        public ListItem AddItem(string className, string text)
        {
            return AddItem(new ListItem(className, text));
        }
    }
}
