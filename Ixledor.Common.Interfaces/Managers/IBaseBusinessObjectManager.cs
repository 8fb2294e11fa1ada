using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Common.Interfaces.Managers
{
    public interface IBaseBusinessObjectManager
    {
    }

    public interface IBaseBusinessObjectManager<TInterface>
        where TInterface : class, ICommonBusinessObject
    {
        IWorkspace<TInterface> CreateWorkSpaceForDelete(TInterface sourceItem);

        IWorkspace<TInterface> CreateWorkSpace(TInterface sourceItem = null);
        IWorkspace<TInterface> CreateWorkSpaceForInsert(TInterface sourceItem = null);

        void CancelAll();

        void ClearAllLists();

        bool CommitNonSave(IWorkspace<TInterface> workspace = null);

        IWorkspace<TInterface> CreateWorkSpaceForModification(TInterface sourceItem);

        bool DeleteItem(TInterface item);

        /// <summary>
        /// Whether another loaded item already holds the item's value of the property.
        /// </summary>
        bool IsDuplicatePropertyValue(TInterface item, string propertyName, bool ignoreCase = true);

        bool IsLoaded { get; }

        TInterface ItemById(int? id);

        IList<TInterface> Items { get; }

        TInterface LastCommittedItem { get; }

        bool MarkItemForArchive(TInterface item, string reasonForArchive = null);

        bool MarkItemForDelete(TInterface item, string reasonForDeletion = null);

        void MergeItems(IEnumerable<TInterface> items);

        bool ResetRecordStatus(TInterface item);

        bool RestoreItem(TInterface item);

        void SetAsLoaded();

        int WorkSpaceCount { get; }

        void AddItem(TInterface item, bool forceAdd = false);

        void SynchroniseItem(TInterface item);

        /// <summary>
        /// Removes the item form the current Items list by the ID of the row/item/object
        /// </summary>
        /// <param name="id">Id of the row/item/object to be removed</param>
        /// <returns>Returns true when the item is removed</returns>
        bool RemoveItemById(int id);

        IWorkspace<TInterface> CurrentWorkspace { get; }

        IWorkspace<TInterface> SingleWorkspace { get; }
    }
}
