/*
 * Exposes read-only flags for vertical and horizontal stretching of a view.
 */
namespace Ixledor.Common.Wpf.Interfaces.ViewModels
{
    public interface IViewSizingViewModel
    {
        bool IsVerticallyStretched { get; }

        bool IsHorizontallyStretched { get; }
    }
}
