namespace Ixledor.Common.Wpf.Lib.ViewModels
{
    /// <summary>
    /// True for an item that a list shows.
    /// </summary>
    public delegate bool ItemFilterDelegate<in TInterface>(TInterface item);
}
