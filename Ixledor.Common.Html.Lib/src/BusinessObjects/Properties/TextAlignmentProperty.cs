/*
 * Produces a "text-align" declaration, translating the stored HtmlTextAlignment into a CSS keyword
 * each time Html is read.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;
using Ixledor.Common.Html.Lib.Enums;

namespace Ixledor.Common.Html.Lib.BusinessObjects.Properties
{
    public class TextAlignmentProperty : BaseHtmlProperty
    {
        /// <summary>
        /// The enum is kept rather than the text, and it is read-only, so the keyword stays fixed
        /// for the life of the instance.
        /// </summary>
        private readonly HtmlTextAlignment _alignment;

        public TextAlignmentProperty(HtmlTextAlignment alignment)
        {
            _alignment = alignment;
            Name = "text-align";
        }

        /// <summary>
        /// Multi-word members map to hyphenated keywords: JustifyAll gives "justify-all" and
        /// MatchParent gives "match-parent". Center renders as "text-align: center;".
        /// </summary>
        protected override string GetValue()
        {
            switch (_alignment)
            {
                case HtmlTextAlignment.Left:
                    return "left";
                case HtmlTextAlignment.Right:
                    return "right";
                case HtmlTextAlignment.Center:
                    return "center";
                case HtmlTextAlignment.Justify:
                    return "justify";
                case HtmlTextAlignment.JustifyAll:
                    return "justify-all";
                case HtmlTextAlignment.Start:
                    return "start";
                case HtmlTextAlignment.End:
                    return "end";
                case HtmlTextAlignment.MatchParent:
                    return "match-parent";
                case HtmlTextAlignment.Inherit:
                    return "inherited";
                case HtmlTextAlignment.Initial:
                    return "initial";
                case HtmlTextAlignment.Unset:
                    return "unset";
                default:
                    return ";";
            }
        }
    }
}
