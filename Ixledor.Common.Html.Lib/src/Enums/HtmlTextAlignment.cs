namespace Ixledor.Common.Html.Lib.Enums
{
    public enum HtmlTextAlignment
    {
        Left,
        Right,
        Center,
        Justify,
        JustifyAll,
        Start,
        End,
        MatchParent,
        Inherit,
        Initial,
        Unset
    }
}
