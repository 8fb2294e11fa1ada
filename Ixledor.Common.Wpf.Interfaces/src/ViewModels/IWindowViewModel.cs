/*
 * Declares the window-facing side of a view model: dialog result, position, size and size limits,
 * centring, title, icon, taskbar and topmost flags, before-close, close and show events, and
 * handlers for window closing and key presses.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels
{
    public interface IWindowViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Has the same nullable bool type as WPF Window.DialogResult.
        /// </summary>
        bool? DialogResult { get; set; }

        event Action BeforeClose;

        event Action Close;

        event Action Show;

        bool ShowActivated { get; set; }

        /// <summary>
        /// Takes CancelEventArgs, so a handler can set its Cancel flag to keep the window open.
        /// </summary>
        void OnWindowClosing(object sender, CancelEventArgs e);

        double Top { get; set; }

        double Left { get; set; }

        double Height { get; set; }

        double Width { get; set; }

        double MinHeight { get; set; }

        double MinWidth { get; set; }

        double MaxHeight { get; set; }

        double MaxWidth { get; set; }

        bool IsWindowCentered { get; set; }

        string Title { get; set; }

        object Icon { get; set; }

        bool Topmost { get; set; }

        bool ShowInTaskbar { get; set; }

        bool IsSizeToContentWidthAndHeight { get; set; }

        void OnWindowKeyDown(object sender, KeyEventArgs e);
    }
}
