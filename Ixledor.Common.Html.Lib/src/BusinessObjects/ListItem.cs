/*
 * Represents one li element with optional id and class attributes; its text is inserted as given,
 * and HtmlList indents and emits it.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;

namespace Ixledor.Common.Html.Lib.BusinessObjects
{
    public class ListItem : BaseHtmlObject
    {
        private string _text;

        public ListItem(string className, string text) : base(className)
        {
            _text = text;
        }

        public string Html => $"<li {IdAssignment}{ClassAssignment}>{_text}</li>";
    }
}
