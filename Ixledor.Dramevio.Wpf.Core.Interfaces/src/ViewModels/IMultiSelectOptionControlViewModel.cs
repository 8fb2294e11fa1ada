/*
 * Exposes select-all and unselect-all commands, an untyped Items list, filter settings, selection
 * flags, popup state and two SearchValueType values for a search multi-select control.
 */
using Ixledor.Common.Lib.Enums;
using System.Collections;
using System.Windows.Input;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.ViewModels
{
    /// <summary> The base search multi select control view model. </summary>
    public interface IMultiSelectOptionControlViewModel
    {
        ICommand SelectAllCommand { get; }

        ICommand UnselectAllCommand { get; }

        bool AllowFilter { get; set; }

        bool CanSelectItems { get; }

        string FilterPropertyName { get; set; }

        string FilterText { get; set; }

        bool HasSelected { get; }

        bool IsFilterAvailable { get; }

        bool IsOptionSelected { get; }

        IEnumerable Items { get; }

        SearchValueType SearchOption { get; set; }

        /// <summary>
        /// Read-only, unlike the settable SearchOption beside it.
        /// </summary>
        SearchValueType SqlSearchOption { get; }

        bool IsPopupOpen { get; set; }
    }
}
