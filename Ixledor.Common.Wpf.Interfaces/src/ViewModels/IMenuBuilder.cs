namespace Ixledor.Common.Wpf.Interfaces.ViewModels
{
    /// <summary>
    /// What a menu item is built from.
    /// </summary>
    public interface IMenuBuilder
    {
        string Description { get; }

        string Header { get; }

        object Icon { get; }

        string ToolTip { get; }
    }
}
