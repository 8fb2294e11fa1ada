/*
 * Business-object list view model whose item filter can be swapped at run time. Assigning
 * ItemFilter stores the delegate and calls the base UpdateItems, so the new filter takes effect at
 * once.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;


namespace Ixledor.Common.Wpf.Lib.ViewModels
{
    public class BusinessObjectListViewModel<TInterface, TManagerInterface> : BaseDataListViewModel<TInterface, TManagerInterface>
        where TInterface : class, ICommonBusinessObject
        where TManagerInterface : class, IBaseBusinessObjectManager<TInterface>
    {
        private ItemFilterDelegate<TInterface> _itemFilter;

        public ItemFilterDelegate<TInterface> ItemFilter
        {
            get
            {
                return _itemFilter;
            }
            set
            {
                _itemFilter = value;
                UpdateItems();
            }
        }

        public BusinessObjectListViewModel(TManagerInterface manager, DataItemOperationMode operationMode = DataItemOperationMode.SaveExcludeValidateOnCommittedOnly, ItemDisplayMode mode = ItemDisplayMode.EditOnly) : base(manager, operationMode, mode)
        {
        }

        /// <summary>
        /// A call with just a manager binds to this overload, which passes on the same defaults as
        /// the optional parameters above.
        /// </summary>
        public BusinessObjectListViewModel(TManagerInterface manager) : 
            this(manager, DataItemOperationMode.SaveExcludeValidateOnCommittedOnly, ItemDisplayMode.EditOnly)
        {
            
        }

        /// <summary>
        /// A null filter accepts every item; otherwise the delegate decides.
        /// </summary>
        protected override bool ItemFilterOk(TInterface item)
        {
            return ItemFilter == null || ItemFilter(item);
        }

        
    }
}
