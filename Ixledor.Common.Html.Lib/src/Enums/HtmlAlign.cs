/*
 * Lists alignment positions: the four sides plus Center.
 */
namespace Ixledor.Common.Html.Lib.Enums
{
    public enum HtmlAlign
    {
        Left,
        Top,
        Right,
        Bottom,

        Center

    }
}
