/*
 * Declares a filterable list of selectable item wrappers with record and selection counts, single
 * and multi select modes, the chosen item ids and the selected items.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels.Base
{
    public interface IBaseDataItemMultiSelectListViewModel<TInterface>
        where TInterface : class, ICommonBusinessObject
    {
        int RecordCount { get; }

        int SelectedCount { get; }

        string FilterText { get; set; }

        string SelectedItemIds { get; }

        bool IsItemsSelected { get; }

        bool IsSingleSelect { get; }

        bool IsMultiSelect { get; }

        /// <summary>
        /// A plain List of the unwrapped items, while Items holds the observable wrapper view
        /// models.
        /// </summary>
        List<TInterface> SelectedItems { get; }

        ObservableCollection<IBaseSelectableItemViewModel<TInterface>> Items { get; }

        IBaseSelectableItemViewModel<TInterface> SelectedItem { get; set; }
    }
}
