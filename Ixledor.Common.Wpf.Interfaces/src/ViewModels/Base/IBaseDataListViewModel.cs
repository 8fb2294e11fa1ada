/*
 * Extends the item list view model with optional start and end rows for filtered paging.
 */
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels.Base
{
    public interface IBaseDataListViewModel<TInterface> :
        IBaseItemListViewModel<TInterface>,
        IColumnPropertyTracking
        where TInterface : class, ICommonBusinessObject
    {
        /// <summary>
        /// Nullable, so either bound may be left unset.
        /// </summary>
        int? FilterPageStartRow { get; set; }

        int? FilterPageEndRow { get; set; }

        bool IsFilteredPaging { get; }
    }
}
