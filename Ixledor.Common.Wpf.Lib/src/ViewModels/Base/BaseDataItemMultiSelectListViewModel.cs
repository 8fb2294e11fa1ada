using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Wpf.Interfaces.ViewModels.Base;
using Ixledor.Common.Wpf.Lib.Helpers;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    /// <summary>
    /// Multi-select list filled from the manager's Items. The constructor both applies the master
    /// items and builds the view items.
    /// </summary>
    public abstract class BaseDataItemMultiSelectListViewModel<TInterface, TManagerInterface> : BaseMultiItemMultiSelectListViewModel<TInterface>, IBaseDataItemMultiSelectListViewModel<TInterface> where TManagerInterface : class, IBaseBusinessObjectManager<TInterface> where TInterface : class, ICommonBusinessObject
    {
        protected BaseDataItemMultiSelectListViewModel(TManagerInterface manager)
        {
            Manager = manager;
            ApplyMasterItems(manager.Items);
            UpdateItems();
        }

        protected TManagerInterface Manager { get; }

        /// <summary>
        /// Re-applies the master items without calling UpdateItems, unlike the constructor.
        /// </summary>
        public void ReloadFromManager()
        {
            ApplyMasterItems(Manager.Items);
        }

        /// <summary>
        ///     Finds the item in the collection and sets SelectedItem to it
        /// </summary>
        /// <param name="recordId">
        ///     The ID of the item to find.
        /// </param>
        /// <returns>
        ///     True if the item was found, false otherwise.
        /// </returns>
        public bool SetOnRecordById(int recordId)
        {
            // Stops at the first match, so with duplicate ids the earliest item wins.
            foreach (var current in Items)
            {
                //if the id matches, set the record and return true
                if (current.Content.Id != recordId)
                {
                    continue;
                }

                SelectedItem = current;
                return true;
            }
            //could not find the item, do not update SelectedItem
            return false;
        }

        /// <summary>
        ///     Gets the item instance in the Items collection with the specified id.
        /// </summary>
        /// <param name="recordId">
        ///     The id of the item in the Items collection to get.
        /// </param>
        public virtual IBaseSelectableItemViewModel<TInterface> GetItemById(int recordId)
        {
            // Scans only the first RecordCount entries of Items, and returns null when no entry
            // matches.
            for (var i = 0; i < RecordCount; i++)
            {
                if (Items[i].Content.Id == recordId)
                {
                    return Items[i];
                }
            }
            return null;
        }

        /// <summary>
        ///     Refreshes the item in the Items collection with the specified id.
        /// </summary>
        /// <param name="recordId">
        ///     The id of the item to refresh in the Items collection.
        /// </param>
        public virtual bool UpdateItemById(int recordId)
        {
            // Returns false if no item matches. Otherwise it returns the result of refreshing the
            // first item found at that index.
            for (var i = 0; i < RecordCount; i++)
            {
                if (Items[i].Content.Id == recordId)
                {
                    return ObservableCollectionHelper.RefreshItemByIndex(Items, i);
                }
            }
            return false;
        }
    }
}
