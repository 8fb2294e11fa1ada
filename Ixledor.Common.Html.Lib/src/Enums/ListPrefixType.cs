namespace Ixledor.Common.Html.Lib.Enums
{
    public enum ListPrefixType
    {
        AlphaLower,
        AlphaUpper,
        Number
    }
}
