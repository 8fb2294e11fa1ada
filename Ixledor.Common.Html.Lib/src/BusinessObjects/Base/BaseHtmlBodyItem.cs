/*
 * Base for anything that can stand as body content; each subclass supplies its own markup through
 * Html, which HtmlDocument and Divider emit in order.
 */
namespace Ixledor.Common.Html.Lib.BusinessObjects.Base
{
    public abstract class BaseHtmlBodyItem : BaseHtmlObject
    {
        protected BaseHtmlBodyItem(string className) : base(className)
        {
        }

        public abstract string Html { get; }
    }
}
