namespace Ixledor.Common.Html.Lib.Enums
{
    public enum ListOrderType
    {
        Ordered,
        Unordered
    }
}
