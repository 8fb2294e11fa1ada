/*
 * Paging variant of the list-input view model that passes every argument to its base and fixes the
 * page size.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
	public abstract class BaseDataListInputPagingViewModel<TInputViewModel, TListViewModel, TInterface, TManagerInterface> : BaseDataListInputViewModel<TInputViewModel, TListViewModel, TInterface, TManagerInterface> where TManagerInterface : class, IBaseBusinessObjectManager<TInterface> where TListViewModel : BaseDataListViewModel<TInterface, TManagerInterface> where TInputViewModel : BaseDataItemInputViewModel<TInterface, TManagerInterface> where TInterface : class, ICommonBusinessObject
	{
		/// <summary>
		/// tableId defaults to 0 and goes to the base unchanged.
		/// </summary>
		protected BaseDataListInputPagingViewModel(TManagerInterface manager, DataItemOperationMode operationMode, ItemDisplayMode displayMode = ItemDisplayMode.EditOnly, int tableId = 0)
			: base(manager, operationMode, displayMode, tableId)
		{
			// Set after the base constructor runs, so it replaces any page size the base set.
			PageSize = 50;
		}
	}
}
