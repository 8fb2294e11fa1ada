namespace Ixledor.Common.Html.Lib.Enums
{
    public enum HtmlFontVariant
    {
        Normal,
        SmallCaps,
        Inherited
    }
}
