/*
 * Declares a window view model for an editable list with add and update commands, a selection, and
 * events for item changes and for edit state changes.
 */
using Ixledor.Common.BusinessObjects.EventArguments;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels.Base
{
    public interface IBaseSimpleListInputViewModel<TInterface, TManagerInterface> :
        IWindowViewModel,
        INotifyPropertyChanged
        where TInterface : class, ICommonBusinessObject
        where TManagerInterface : class, IBaseBusinessObjectManager<TInterface>
    {
        event EventHandler<BusinessObjectEventArgs<TInterface>> Changed;

        event EventHandler<bool> EditStateChanged;

        TInterface SelectedItem { get; set; }

        ObservableCollection<TInterface> Items { get; }

        ICommand AddCommand { get; }

        ICommand UpdateCommand { get; }
    }
}
