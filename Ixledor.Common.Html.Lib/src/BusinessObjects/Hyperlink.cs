/*
 * Renders an anchor element with the given href, visible name and optional class. A target
 * attribute is added only when a target other than Undefined was chosen.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;
using Ixledor.Common.Html.Lib.Enums;


namespace Ixledor.Common.Html.Lib.BusinessObjects
{
    public class Hyperlink : BaseHtmlBodyItem
    {
        private readonly string _hyperlink;
        private readonly string _name;
        private readonly HtmlHyperlinkTarget _target;

        public Hyperlink(string hyperlink, string name, string className, HtmlHyperlinkTarget target = HtmlHyperlinkTarget.Undefined) : base(className)
        {
            _hyperlink = hyperlink;
            _name = name;
            _target = target;
        }

        /// <summary>
        /// With the default Undefined target no target attribute is written; Blank gives
        /// target="_blank".
        /// </summary>
        public override string Html => $"<a href=\"{_hyperlink}\"{ClassAssignment}{(_target == HtmlHyperlinkTarget.Undefined ? "" : $" target=\"{GetLinkTargetText()}\"")}>{_name}</a>";

        /// <summary>
        /// Maps each named target to its keyword with the leading underscore; values without a case
        /// map to an empty string.
        /// </summary>
        private string GetLinkTargetText()
        {
            switch (_target)
            {
                case HtmlHyperlinkTarget.Blank:
                    return "_blank";
                case HtmlHyperlinkTarget.Self:
                    return "_self";
                case HtmlHyperlinkTarget.Parent:
                    return "_parent";
                case HtmlHyperlinkTarget.Top:
                    return "_top";
                default:
                    return "";
            }
        }

    }
}
