/*
 * Takes WPF preview mouse-down events through OnPreviewMouseDown and exposes a MouseDown event
 * carrying a bool.
 */
using System;
using System.Windows.Input;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.Services
{
    public interface IMouseEventHandlerService
    {
        event EventHandler<bool> MouseDown;

        void OnPreviewMouseDown(object sender, MouseButtonEventArgs e);
    }
}
