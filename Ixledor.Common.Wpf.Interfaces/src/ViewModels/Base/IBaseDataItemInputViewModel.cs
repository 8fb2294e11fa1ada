/*
 * Declares a window view model for entering one business item, with save and cancel commands,
 * property change and data error notification, and a generic layer that adds the item, its
 * workspace, edit mode and an Actioned event.
 */
using Ixledor.Common.BusinessObjects.EventArguments;
using Ixledor.Common.Interfaces.BusinessObjects;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels.Base
{
    public interface IBaseDataItemInputViewModel : IWindowViewModel, INotifyPropertyChanged, INotifyDataErrorInfo
    {
        ICommand CancelCommand { get; }

        ICommand SaveCommand { get; }

        bool IsFullValidation { get; set; }

        bool IsSaving { get; }

        string ErrorList { get; }
    }

    public interface IBaseDataItemInputViewModel<TInterface> : IBaseDataItemInputViewModel
        where TInterface : class, ICommonBusinessObject
    {
        TInterface Item { get; }

        bool InEditMode { get; }

        IWorkspace<TInterface> Workspace { get; }

        event EventHandler<BusinessObjectEventArgs<TInterface>> Actioned;

        void SetBrowseItem(TInterface item);

        void SetItem(IWorkspace<TInterface> workspace);
    }
}
