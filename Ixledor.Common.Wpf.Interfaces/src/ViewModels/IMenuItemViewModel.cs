/*
 * Declares a menu entry view model that can nest: it has a parent and child items, select, close
 * and general commands, pin, close and separator flags, colours, images, initials and a callback.
 */
using Ixledor.Common.Interfaces.Infrastructure;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels
{
    public interface IMenuItemViewModel : IBaseViewModel
    {
        ICommand CloseCommand { get; }

        ICommand SelectCommand { get; }

        IMenuItemViewModel ParentMenu { get; set; }

        bool IsActive { get; set; }

        string Name { get; set; }

        int Id { get; set; }

        object MenuData { get; set; }

        bool IsEnabled { get; set; }

        bool IsAvailable { get; set; }

        ICommand Command { get; }

        object CommandParameter { get; set; }

        event EventHandler Selected;

        event EventHandler<int> Close;

        event EventHandler<IMenuItemViewModel> TogglePinned;

        object Content { get; set; }

        Func<IMenuItemViewModel, bool> CallBack { get; set; }

        bool IsVisible { get; set; }

        IRunner Runner { get; set; }

        bool IsPinned { get; set; }

        bool IsPinnable { get; set; }

        bool IsClosable { get; set; }

        bool IsSeparator { get; set; }

        /// <summary>
        /// Colours are plain ints here, not WPF Color values as in IColourManager.
        /// </summary>
        int ForegroundColour { get; set; }

        int BackgroundColour { get; set; }

        string Header { get; set; }

        /// <summary>
        /// Read-only as an IEnumerable, so AddSubMenu is the only member declared here that adds
        /// children.
        /// </summary>
        IEnumerable<IMenuItemViewModel> SubMenuItems { get; }

        object ImageId { get; set; }

        object ImageSource { get; set; }

        string Initials { get; set; }

        RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

        /// <summary>
        /// Returns an IMenuItemViewModel, which lets callers keep the added entry or chain further
        /// calls.
        /// </summary>
        IMenuItemViewModel AddSubMenu(IMenuItemViewModel subMenu);
    }
}
