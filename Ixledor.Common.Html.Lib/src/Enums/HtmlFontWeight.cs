namespace Ixledor.Common.Html.Lib.Enums
{
    public enum HtmlFontWeight
    {
        Normal,
        Bold
    }
}
