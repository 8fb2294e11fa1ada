namespace Ixledor.Common.Html.Lib.Enums
{
    public enum HtmlFontStyle
    {
        Normal,
        Italic,
        Oblique
    }
}
