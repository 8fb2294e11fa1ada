using System;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels.Base
{
    /// <summary>
    /// Base interface for all closable views (non-modal, content views marked as closable)
    /// </summary>
    public interface IBaseClosableViewModel : IBaseViewModel, IViewSizingViewModel
    {
        /// <summary>
        /// Raised to ask the host to remove this view.
        /// </summary>
        event EventHandler Close;

        /// <summary>
        /// Returns true if the UserControl is closable
        /// </summary>
        bool IsClosable { get; set; }
    }
}
