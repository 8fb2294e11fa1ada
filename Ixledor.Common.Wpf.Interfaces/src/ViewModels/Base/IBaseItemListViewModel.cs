/*
 * Declares an observable list of business objects with a settable selection, column property
 * tracking and a Changed event carrying BusinessObjectEventArgs for the item type.
 */
using Ixledor.Common.BusinessObjects.EventArguments;
using Ixledor.Common.Interfaces.BusinessObjects;
using System;
using System.Collections.ObjectModel;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels.Base
{
    public interface IBaseItemListViewModel<TInterface> : IColumnPropertyTracking
        where TInterface : class, ICommonBusinessObject
    {
        TInterface SelectedItem { get; set; }

        ObservableCollection<TInterface> Items { get; }

        event EventHandler<BusinessObjectEventArgs<TInterface>> Changed;
    }
}
