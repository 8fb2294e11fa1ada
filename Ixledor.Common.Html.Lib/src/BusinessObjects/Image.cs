/*
 * Renders an img element with source and alt text. Its style attribute holds the inline style's
 * declarations, or stays empty when no style was set.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;

namespace Ixledor.Common.Html.Lib.BusinessObjects
{
    public class Image : BaseHtmlBodyItem
    {
        private string _source;
        private string _alternateText;
        private InlineStyle _inlineStyle;

        public Image(string source, string alternateText, string className) : base(className)
        {
            _source = source;
            _alternateText = alternateText;
        }

        /// <summary>
        /// Replaces any style set earlier, including one created by AddStyleProperty.
        /// </summary>
        public InlineStyle AddStyle(InlineStyle style)
        {
            _inlineStyle = style;
            return style;
        }

        /// <summary>
        /// Creates an empty InlineStyle on first use, so properties can be added one at a time
        /// without calling AddStyle first.
        /// </summary>
        public BaseHtmlProperty AddStyleProperty(BaseHtmlProperty property)
        {
            if (_inlineStyle == null)
            {
                _inlineStyle = new InlineStyle(null);
            }

            return _inlineStyle.AddProperty(property);
        }

        public override string Html => $"<img src=\"{_source}\" alt=\"{_alternateText}\" style=\"{(_inlineStyle == null ? "" : _inlineStyle.Html)}\">";
    }
}
