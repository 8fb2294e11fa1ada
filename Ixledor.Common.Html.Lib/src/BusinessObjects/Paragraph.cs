/*
 * Renders a p element whose text goes through HtmlHelper.TextToHtml once, in the constructor, so
 * Html returns the converted text and null stays null.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;

namespace Ixledor.Common.Html.Lib.BusinessObjects
{
    public class Paragraph : BaseHtmlBodyItem
    {
        private readonly string _text;

        public Paragraph(string text, string className) : base(className)
        {
            _text = HtmlHelper.TextToHtml(text);
        }

        public override string Html => $"<p {IdAssignment}{ClassAssignment}>{_text}</p>";
    }
}
