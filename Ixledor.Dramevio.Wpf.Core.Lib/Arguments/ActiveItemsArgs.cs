namespace Ixledor.Dramevio.Wpf.Core.Lib.Arguments
{
    /// <summary>
    /// What the dialog service is given to show the active items.
    /// </summary>
    public class ActiveItemsArgs
    {
    }
}
