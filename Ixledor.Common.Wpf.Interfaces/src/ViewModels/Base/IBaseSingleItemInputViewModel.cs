/*
 * Declares a window view model for one business item with save and cancel commands, a custom error
 * string, edit mode, the item's workspace and an Actioned event; it shares these item members with
 * IBaseDataItemInputViewModel but does not declare INotifyDataErrorInfo.
 */
using Ixledor.Common.BusinessObjects.EventArguments;
using Ixledor.Common.Interfaces.BusinessObjects;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels.Base
{
    /// <summary>
    /// The base interface for specific modal windows grouping specific actions relevant to one particular type.
    /// </summary>
    public interface IBaseSingleItemInputViewModel<TInterface> : IWindowViewModel, INotifyPropertyChanged
        where TInterface : class, ICommonBusinessObject
    {
        ICommand SaveCommand { get; }

        ICommand CancelCommand { get; }

        string CustomError { get; }

        TInterface Item { get; }

        bool InEditMode { get; }

        IWorkspace<TInterface> Workspace { get; }

        event EventHandler<BusinessObjectEventArgs<TInterface>> Actioned;

        void SetBrowseItem(TInterface item);

        /// <summary>
        /// Takes an IWorkspace rather than the item itself, unlike SetBrowseItem.
        /// </summary>
        void SetItem(IWorkspace<TInterface> workspace);
    }
}
