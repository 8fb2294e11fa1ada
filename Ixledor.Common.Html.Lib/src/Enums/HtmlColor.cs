namespace Ixledor.Common.Html.Lib.Enums
{
    /// <summary>
    /// A member's name is written as the CSS colour; no caller names one yet, so the colour
    /// properties are given CSS colours through their string constructors.
    /// </summary>
    public enum HtmlColor
    {
    }
}
