namespace Ixledor.Common.Wpf.Interfaces.ViewModels
{
    /// <summary>
    /// A tool view that the main application shows as its current view.
    /// </summary>
    public interface IToolBaseViewModel
    {
    }
}
