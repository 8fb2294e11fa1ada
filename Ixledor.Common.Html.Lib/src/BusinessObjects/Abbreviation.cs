/*
 * Renders an abbr element with the title as its tooltip attribute and the acronym as its visible
 * text, both inserted as given.
 */
namespace Ixledor.Common.Html.Lib.BusinessObjects
{
    public class Abbreviation : Base.BaseHtmlBodyItem
    {
        private readonly string _text;
        private readonly string _acronym;

        public Abbreviation(string title, string acronym, string className)
            : base(className)
        {
            _text = title;
            _acronym = acronym;
        }

        public override string Html => $"<abbr title=\"{_text}\">{_acronym}</abbr>";
    }
}
