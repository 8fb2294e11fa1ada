/*
 * Turns an HtmlAlign value into a CSS alignment declaration: the constructor maps the value to a
 * keyword through GetAlignmentText and picks the property name from that same value.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;
using Ixledor.Common.Html.Lib.Enums;

namespace Ixledor.Common.Html.Lib.BusinessObjects.Properties
{
    public class AlignProperty : BaseHtmlProperty
    {
        public AlignProperty(HtmlAlign align)
        {
            // An unmapped alignment gives an empty value, i.e. "text-align: ;".
            Value = GetAlignmentText(align);
            // Only Top and Bottom are vertical, e.g. HtmlAlign.Bottom gives vertical-align with
            // value bottom; Left, Right, Center and unmapped values use text-align.
            Name = (align == HtmlAlign.Top || align == HtmlAlign.Bottom) ? "vertical-align" : "text-align";
        }

        private string GetAlignmentText(HtmlAlign align)
        {
            switch (align)
            {
                case HtmlAlign.Left:
                    return "left";
                case HtmlAlign.Top:
                    return "top";
                case HtmlAlign.Right:
                    return "right";
                case HtmlAlign.Bottom:
                    return "bottom";
                case HtmlAlign.Center:
                    return "center";
                default:
                    return "";
            }
        }
    }
}
