namespace Ixledor.Common.Wpf.Lib.ViewModels
{
    /// <summary>
    /// Where a list's selected item is edited: in the list's own input view or in an external one.
    /// </summary>
    public enum ItemDisplayMode
    {
        EditOnly,
        ExternalInput
    }
}
