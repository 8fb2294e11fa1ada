namespace Ixledor.Common.Html.Lib.Enums
{
    public enum HtmlHyperlinkTarget
    {
        Undefined,
        Blank,
        Self,
        Parent,
        Top
    }
}
