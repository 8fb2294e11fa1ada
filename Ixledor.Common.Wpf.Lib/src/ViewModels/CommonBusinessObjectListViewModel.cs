/*
 * Business-object list view model whose item filter is fixed at construction. ItemFilterOk
 * overrides the base check: it accepts every item when the filter is null and otherwise returns
 * the delegate's verdict. Only the manager is passed on to the base.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;


namespace Ixledor.Common.Wpf.Lib.ViewModels
{
    public class CommonBusinessObjectListViewModel<TInterface, TManagerInterface> : BaseDataListViewModel<TInterface, TManagerInterface>
        where TInterface : class, ICommonBusinessObject
        where TManagerInterface : class, IBaseBusinessObjectManager<TInterface>
    {
        private readonly ItemFilterDelegate<TInterface> _itemFilter;

        public CommonBusinessObjectListViewModel(TManagerInterface manager, ItemFilterDelegate<TInterface> itemFilter)
            : base(manager)
        {
            _itemFilter = itemFilter;
        }

        protected override bool ItemFilterOk(TInterface item)
        {
            return _itemFilter == null || _itemFilter(item);
        }
    }
}
