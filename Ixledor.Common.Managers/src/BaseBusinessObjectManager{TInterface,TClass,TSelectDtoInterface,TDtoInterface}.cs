using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Transactions;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.BusinessObjects.EventArguments;
using Ixledor.Common.BusinessObjects.Workspace;
using Ixledor.Common.Interfaces;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Arguments;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Exceptions;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Manager;
using Ixledor.Common.Lib.Messaging;
using Ixledor.Common.Managers;

// ReSharper disable once CheckNamespace

namespace Ixledor.Common.Managers
{
  /// <summary>
  /// The base manager for managing lists of commonObjects.
  /// </summary>
  public abstract class BaseBusinessObjectManager<TInterface, TClass, TSelectDtoInterface, TDtoInterface> : IBaseBusinessObjectManager<TInterface>
    where TInterface : class, ICommonBusinessObject
    where TClass : TInterface, new() 
    where TSelectDtoInterface : class, ICommonDataTransferObject
    where TDtoInterface : class, ICommonDataTransferObject
  {

    private static int _instanceCounter = 1;

    #region member variables -------------------------------------------------------------

    private IList<TInterface> _internalItems;
    private IDictionary<int, TInterface> _internalItemByIds;

    private bool _isLoaded;
    private IUserProxy _userProxy;

    private ManagerMode _managerMode;

    private readonly SingleMessageManager _singleMessageManager;

    private bool _disableUpdates;

    /// <summary>
    /// This is the id of the row that was committed via CommitSave or commitNonSave
    /// This field is primarily used by SubPanel form to reload a grid after the parent form is saved
    /// </summary>

    private int _lastCommittedId;

    private IWorkspace<TInterface> _currentWorkspace;

    private int _nextNewId;

    private List<TInterface> _itemStash;

    private List<TInterface> _capturedItems;
    #endregion member variables -------------------------------------------------------------

    #region Constructors ------------------------------------------------------------

    protected BaseBusinessObjectManager(
      IBaseDataAccessObject<TDtoInterface> dao,
      IAdaptor<TInterface, TSelectDtoInterface, TDtoInterface> adaptor
      , ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
    {
      SetInstanceNumber();
      Dao = dao;
      Adaptor = adaptor;
      _userProxy = userProxy;

      WorkSpaces = new List<IWorkspace<TInterface>>();

      CanAdd = true;
      CanModify = true;
      CanDelete = true;
      CanArchive = true;
      CanMarkForDeletion = true;

      ManagerMode = managerOptionMode.HasValue ? ManagerMode.CreateManagerMode(managerOptionMode.Value) : ManagerMode.StaticManagerMode;

      _singleMessageManager = new SingleMessageManager();
    }

    protected BaseBusinessObjectManager(
      IDataAccessObject dao,
      IAdaptor<TInterface, TSelectDtoInterface, TDtoInterface> adaptor
      , ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
    {
      SetInstanceNumber();
      Dao = dao;
      Adaptor = adaptor;
      _userProxy = userProxy;

      WorkSpaces = new List<IWorkspace<TInterface>>();

      CanAdd = true;
      CanModify = true;
      CanDelete = true;
      CanArchive = true;
      CanMarkForDeletion = true;

      ManagerMode = managerOptionMode.HasValue ? ManagerMode.CreateManagerMode(managerOptionMode.Value) : ManagerMode.StaticManagerMode;

      _singleMessageManager = new SingleMessageManager();
    }

    protected BaseBusinessObjectManager(
      IDataAccessObject dao,
      IAdaptor<TInterface, TSelectDtoInterface, TDtoInterface> adaptor,
      bool canAdd, bool canModify, bool canDelete, bool canArchive, bool canMarkForDeletion
      , ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
    {
      SetInstanceNumber();
      Dao = dao;
      Adaptor = adaptor;
      _userProxy = userProxy;

      WorkSpaces = new List<IWorkspace<TInterface>>();

      ManagerMode = managerOptionMode.HasValue ? ManagerMode.CreateManagerMode(managerOptionMode.Value) : ManagerMode.StaticManagerMode;
      _singleMessageManager = new SingleMessageManager();

      CanAdd = canAdd;
      CanModify = canModify;
      CanDelete = canDelete;
      CanArchive = canArchive;
      CanMarkForDeletion = canMarkForDeletion;


    }

    #endregion Constructors ------------------------------------------------------------

    #region public events ------------------------------------------------------------

    /// <summary>
    /// The event raised after a data action that is raised by the various save methods
    /// </summary>

    public event EventHandler<DataActionEventArgs<TInterface>> AfterDataAction;
    #endregion public events ------------------------------------------------------------

    #region Public interface ------------------------------------------------------------
    #region Public properties ------------------------------------------------------------

    /// <summary>
    /// This is the id of the row that was committed via CommitSave or commitNonSave
    /// This field is primarily used by SubPanel form to reload a grid after the parent form is saved
    /// </summary>
    public int LastCommittedId { get { return _lastCommittedId; } }

    /// <summary>
    /// The item related to the LastCommittedId
    /// </summary>
    public TInterface LastCommittedItem { get { return ItemById(LastCommittedId); } }

    public bool CanAdd { get; set; }

    public bool CanModify { get; set; }

    public bool CanDelete { get; set; }

    public bool CanArchive { get; set; }

    public bool CanMarkForDeletion { get; set; }

    /// <summary>
    /// Count on the number of selected items in the list
    /// The List must have already been filled before calling this method
    /// This can be used with a CheckGrid
    /// </summary>
    public int SelectedCount
    {
      get
      {
        CheckLazyLoading();
        return SelectedItems?.Count ?? 0;
      }
    }

    /// <summary>
    /// The selected items in the list
    /// This can be used with a CheckGrid
    /// </summary>


    public IList<TInterface> SelectedItems { get; protected set; }


    /// <summary>
    /// Count on the number of items in the list
    /// The List must have already been filled before calling this method
    /// </summary>
    public int Count
    {
      get
      {
        CheckLazyLoading();
        return InternalItems?.Count ?? 0;
      }
    }


    /// <summary>
    /// Returns a commonObject by it's index
    /// The List must have already been filled before calling this method
    /// </summary>
    public TInterface this[int index] { get { return InternalItems[index]; } }

    /// <summary>
    /// Returns the commonObject list (spaceObject in ADO)
    /// The List must have already been filled before calling this method
    /// </summary>
    /// <returns></returns>
    public IList<TInterface> Items
    {
      get
      {
        CheckLazyLoading();
        return InternalItems;
      }
    }

    /// <summary>
    /// Items that are in a dirty state
    /// </summary>
    public IList<TInterface> DirtyItems
    {
      get
      {
        var items = new List<TInterface>();

        if (WorkSpaceCount != 0)
        {
          foreach (var workSpace in WorkSpaces)
          {
            // Reading this property also sets each item's State: new, deleted, modified or
            // untouched.
            if (workSpace.Item.IsNew)
            {
              items.Add(workSpace.Item);
              workSpace.Item.State = CommonObjectState.New;
              continue;
            }
            if (workSpace.Item.RecordStatus == RecordStatus.MarkedForDeletion)
            {
              items.Add(workSpace.Item);
              workSpace.Item.State = CommonObjectState.Deleted;
              continue;
            }
            items.Add(workSpace.Item);
            workSpace.Item.State = CommonObjectState.Modified;
          }
        }
        foreach (var item in Items)
        { 
          // Items without a workspace are returned as untouched
          if (WorkspaceById(item.Id) == null)
          {
            item.State = CommonObjectState.Untouched;
            items.Add(item);
          }
        }
        return items;
      }
    }

    /// <summary>
    /// Returns a message when one has been raised
    /// </summary>
    public IMessage LastMessageRaised { get { return _singleMessageManager.Message; } }

    /// <summary>
    /// Returns an exception when one has been raise
    /// </summary>
    public IxledorException LastException
    {
      get
      {
        return !_singleMessageManager.HasMessage() ? null : _singleMessageManager.Message.Exception;
      }
    }

    public IWorkspace<TInterface> SingleWorkspace
    {
      get
      {
        // Throws rather than silently picking one workspace when several are open.
        if (WorkSpaces.Count > 1)
          throw new Exception("SingeWorkspace operations must only work on a single workspace but " + WorkSpaces.Count + " workspaces are present!");
        return WorkSpaces.Count == 1 ? WorkSpaces[0] : null;
      }
    }

    public ManagerMessageHandler ManagerMessageHandler { get; private set; }

    public ManagerMode ManagerMode
    {
      get { return _managerMode; }
      private set
      {
        _managerMode = value;
        SetManagerOptionMode();
      }
    }

    public IDataProxy DataProxy
    {
      get { return CrudDao.DataProxy; }
      set
      {
        if (value == null) throw new NullReferenceException("The DataProxy in the BaseBusinessObjectManager is null but must have a value!");
        // Assigning an equivalent proxy keeps the loaded lists. Only a different proxy clears
        // them, so the next read reloads from the new source.
        if (CrudDao.DataProxy.Compare(value)) return;
        CrudDao.DataProxy = value;
        ClearAllLists();
      }
    }

    public IUserProxy UserProxy
    {
      get { return _userProxy ?? (_userProxy = StaticUserProxy.UserProxy); }
      set
      {
        _userProxy = value;
      }
    }

    public TInterface FirstItem
    {
      get
      {
        return Count > 0 ? Items[0] : default(TInterface);
      }
    }


    public int WorkSpaceCount { get { return WorkSpaces?.Count ?? 0; } }

    public IList<IWorkspace<TInterface>> WorkSpaces { get; }

    public int TableId { get; protected set; }

    public IWorkspace<TInterface> CurrentWorkspace { get { return _currentWorkspace; } }
    /// <summary>
    /// The self-nominated latest date time
    /// </summary>
    public DateTime? LastLatestDateTime { get; private set; }
    /// <summary>
    /// Long running manager (such as a timed Job) when the lists were reloaded/refreshed for the last time
    /// </summary>
    public DateTime? LoadedDateTime { get; private set; }

    /// <summary>
    /// Determines if there available updated or new items since last refresh
    /// </summary>
    public bool IsNewOrUpdatedItemsAvailable
    {
      get
      {
        DateTime? highMark = LastLatestDateTime;
        // No mark and no items means there is nothing to report.
        if (!highMark.HasValue && Items.Count == 0) return false;

        foreach (var itm in Items)
        {

          // With no high-water mark, any item at all counts as new. A null created or modified
          // time compares as false against a set mark.
          if (itm.CreatedDateTime > highMark || itm.ModifiedDateTime > highMark || !highMark.HasValue) return true;
        }

        // no new or updated item found ..
        return false;

      }
    }

    public bool CurrentWorkspaceIsInItems
    {
      get
      {
        if (CurrentWorkspace == null) return false;
        return InternalItems.Any(item => CurrentWorkspace.Item == item);
      }
    }

    public int LoadedRecordId { get; protected set; }
    public int InstanceNumber { get; private set; }

    public IWorkspace<TInterface> LastWorkspace
    {
      get
      {
        return WorkSpaceCount > 0
          ? WorkSpaces[WorkSpaceCount - 1]
          : null;
      }
    }

    public bool IsAllWorkSpacesValid
    {
      get
      {
        return WorkSpaceCount == 0 || WorkSpaces.All(ws => ws.IsValid);
      }
    }

    /// <summary>
    /// Sets the item mode to Delete
    /// </summary>
    /// <param name="item"></param>
    /// <param name="isFullDelete"></param>
    /// <returns></returns>
    public bool SetItemForDelete(TInterface item, bool isFullDelete = true)
    {
      // A new item has never been saved, so it is dropped from the list and from any workspace
      // with no database action.
      if (item.IsNew)
      {
        RemoveItemById(item.Id);
        return true;
      }

      var itemFromList = ItemById(item.Id);
      if (itemFromList == null)
        throw new Exception("The item does not exist.");

      var workSpace = WorkspaceById(item.Id);
      var mode = isFullDelete ? WorkspaceAction.Delete : WorkspaceAction.MarkForDelete;
      if (workSpace == null)
      {
        workSpace = isFullDelete
          ? CreateWorkSpaceForDelete(item)
          : CreateWorkSpaceForMarkToDelete(item);
      }
      // The item leaves the visible list at once; the delete happens when the workspace is
      // committed.
      Items.Remove(item);
      if (workSpace.Mode == mode)
        return true;

      workSpace.Mode = mode;
      return true;
    }

    /// <summary>
    /// Combines any existing workspace object with the list items
    /// </summary>
    /// <param name="ignoreDeletedItems">Ignore items in the workspace marked for delete</param>
    /// <returns></returns>
    public List<TInterface> GetAllWorkspaceOrStandardItems(bool ignoreDeletedItems = true)
    {
      var items = new List<TInterface>();
      if (WorkSpaces != null)
        items.AddRange(WorkSpaces.Select(ws => ws.Item)
          .Where(obj => (!ignoreDeletedItems || GetItemMode(obj) < WorkspaceAction.Delete)));

      foreach (var item in Items)
      {
        if (items.All(obj => obj.Id != item.Id)) items.Add(item);
      }
      return items;
    }

    public IWorkspace<TInterface> GetOrCreateWorkspace(TInterface item)
    {
      var ws = GetWorkSpaceByWorkItem(item);
      if (ws != null) return ws;
      return item.IsNew ? CreateWorkSpaceForInsert(item) : CreateWorkSpaceForModification(item);
    }

    public IWorkspace<TInterface> RemoveOrMarkWorkspaceForDeletion(TInterface item, bool fullDelete = false)
    {
      var ws = WorkspaceById(item.Id);

      // An open workspace is cancelled first, because CreateWorkSpace refuses a second workspace
      // for the same Id.
      if (ws != null)
      {
        // Remove the existing WS
        ws.Cancel();
      }
      else if (ItemById(item.Id) == null)
      {
        return null; // return null, no ws created;
      }
      // And create new WS (delete/markfordeletion)
      return fullDelete ? CreateWorkSpaceForDelete(item) : CreateWorkSpaceForMarkToDelete(item);
    }

    /// <summary>
    /// Finds a specific workspace based on the id
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public IWorkspace<TInterface> WorkspaceById(int id)
    {
      // Id 0 is never matched, because it means an item with no identity yet.
      if (WorkSpaces != null && id != 0)

        return WorkSpaces.FirstOrDefault(ws => ws.Item.Id == id);

      return null;
    }

    public IWorkspace<TInterface> AddWorkSpace(
      TInterface sourceItem = null,
      WorkspaceAction mode = WorkspaceAction.Insert)
    {
      CheckWorkspaceOperationPermissions(mode);
      CheckUserProxyValidation();
      if (_disableUpdates && sourceItem != null && mode == WorkspaceAction.Modify)
        throw new InvalidDataException($"An attempt was made to update an item when updates are disabled in {GetType()}");


      // Always create a work session item
      var workItem = new TClass();

      if (sourceItem != null)
      {
        // Check if source item already exists ...
        foreach (var existingWs in WorkSpaces)
        {
          // If this source, or its workspace copy, is already being edited, that workspace is
          // reused rather than opening a second one for the same record.
          if (existingWs.Item == sourceItem || existingWs.Source == sourceItem)
          {
            // Only a full Delete request overrides the existing mode; other modes keep the
            // workspace as it is.
            if (mode == WorkspaceAction.Delete && existingWs.Mode != mode)
              existingWs.Mode = mode;

            _currentWorkspace = existingWs;
            return existingWs;
          }
        }

        // The workspace edits a copy, so the source stays unchanged until commit or cancel.
        workItem.Clone(sourceItem, CopyReferences);
        AfterCloneWorkspace(workItem, sourceItem);
      }
      else
      {
        // An insert without a source gets a blank source, so the workspace always has a source to
        // compare with.
        sourceItem = new TClass();
      }
      // Id 0 marks an item with no identity yet, so it is given the next negative temporary id.
      if (workItem.Id == 0) workItem.Id = GetNextNewId();

      // Matched by reference to the source object, not by Id.
      var ws = WorkSpaces.FirstOrDefault(x => x != null && x.Source == sourceItem);

      if (ws == null)
      {
        ws = CreateWorkSpace(sourceItem, workItem, mode);
        AddWorkspaceToList(ws);
      }
      else
      {
        if (OptimisticWorkSpace)
        {
          if (ws.Mode == WorkspaceAction.Insert || ws.Mode == WorkspaceAction.Modify)
          {
            if (mode == WorkspaceAction.Delete || mode == WorkspaceAction.MarkForDelete)
            {
              // Currently in INSERT, so delete the WS and return a DELETE WS in its place
              if (ws.Mode == WorkspaceAction.Insert)
                ws.Cancel();

              // This returned delete workspace has no items and is never added to WorkSpaces. In
              // optimistic mode, a pending insert is first cancelled; a pending modify is left in
              // place.
              return new Workspace<TInterface>(null, null, WorkspaceAction.Delete);
            }

            // MarkForDelete or Other save operation ..
            ws.Mode = mode;
          }
        }
        else
        {
          if (ws.Mode == WorkspaceAction.Insert || ws.Mode == WorkspaceAction.Modify)
          {
            if (mode == WorkspaceAction.Delete || mode == WorkspaceAction.MarkForDelete)
            {
              if (ws.Mode == WorkspaceAction.Modify || ws.Mode == WorkspaceAction.Insert)
              {
                // A delete operation destroys existing workspace modifications ..
                return new Workspace<TInterface>(null, null, WorkspaceAction.Delete);
              }
            }
          }
        }
        // Modify existing workspace...
        if (mode == WorkspaceAction.Modify)
        {
          // A modify request turns a pending delete or mark-for-delete back into a modify.
          if (ws.Mode == WorkspaceAction.Delete || ws.Mode == WorkspaceAction.MarkForDelete)
          {
            // A delete operation has to be replaced ... 
            ws.Mode = WorkspaceAction.Modify;
          }
        }
      }
      OnCreateWorkspace(ws);
      return ws;
    }

    public void AddItem(TInterface item, bool forceAdd = false)
    {
      OnItemAdded(item);

      // forceAdd allows the same instance to be added a second time.
      if (!forceAdd && InternalItems.Contains(item)) return;

      InternalItems.Add(item);
      ManagerMessageHandler?.OnAdded(new CommonBusinessObjectEventArgs { Item = item });
    }

    public void InsertItem(int insertIndex, TInterface item)
    {
      OnItemAdded(item);
      if (InternalItems.Contains(item)) return;
      InternalItems.Insert(insertIndex, item);
      ManagerMessageHandler?.OnAdded(new CommonBusinessObjectEventArgs { Item = item });
    }

    public void AddItems(IEnumerable<TInterface> items)
    {
      if (items == null) return;
      // Passing the manager's own list back is ignored, so it is not copied onto itself.
      if (Equals(InternalItems, items)) return;

      InternalItems = new List<TInterface>(items);
      _isLoaded = true;
    }

    public void AddItems(IEnumerable<TInterface> items, int? includeId, Func<TInterface, bool> includeFunc)
    {
      if (items == null) return;
      if (Equals(InternalItems, items)) return;

      var itemList = new List<TInterface>();
      foreach (var item in items)
      {
        // && binds tighter than ||, so an item is kept if its Id matches includeId, or if
        // includeFunc is set and accepts it.
        if (item.Id == includeId || includeFunc != null && includeFunc.Invoke(item))
          itemList.Add(item);

      }
      InternalItems = new List<TInterface>(itemList);
      _isLoaded = true;
    }

    public void MergeItem(TInterface item)
    {
      var i = ItemById(item.Id);
      if (i == null)
      {
        AddItem(item);
        return;
      }

      var index = Items.IndexOf(i);
      if (index >= 0)
      {
        Items.RemoveAt(index);
        Items.Insert(index, item);
        // The index is pointed at the new instance, so Id lookups return the merged object.
        _internalItemByIds[i.Id] = item;
      }
    }

    public void MergeItems(IEnumerable<TInterface> items)
    {
      // Merging swaps list instances, so this would separate open workspaces from their sources.
      if (WorkSpaceCount > 0) throw new Exception("Cannot use Manager.MergeItems() when there are active workspaces!");
      foreach (var item in items)
      {
        MergeItem(item);
      }
    }

    public void SynchroniseItem(TInterface item)
    {
      var i = ItemById(item.Id);
      if (i == null)
      {
        AddItem(item);
        return;
      }    
      // Matching modification times are taken to mean the same version, so nothing is replaced.
      if (item.ModifiedDateTime == i.ModifiedDateTime) return;
      MergeItem(item);
    }


    public void RemoveItem(TInterface item)
    {
      TInterface internalItemInstance = null;

      // Use the item from the base list as the various extraction mechanism only work with the base list ..
      var i = ItemById(item.Id);

      // Find an instance by Id value because this is not always the same instance as the item being passed ..
      foreach (var interfaceItem in InternalItems)
      {
        if (interfaceItem.Id != item.Id) continue;
        internalItemInstance = interfaceItem;
        break;
      }

      // The list entry is matched by Id because the caller's instance may be a workspace copy
      // rather than the object held in the list.
      if (internalItemInstance != null)
      {
        InternalItems.Remove(i);

        // Drops the index entry only when it maps to this same instance, so that an entry for a
        // different object with the same Id is left alone.
        if (_internalItemByIds != null && _internalItemByIds.ContainsKey(item.Id) && _internalItemByIds[item.Id] == internalItemInstance)
          _internalItemByIds.Remove(item.Id);
      }

      if (LastCommittedId == item.Id) _lastCommittedId = 0;
      RemoveSelectedItem(i);
      var ws = WorkspaceById(item.Id);
      if (ws != null)
        RemoveWorkspaceFromList(ws);


      ManagerMessageHandler?.OnRemoved(new CommonBusinessObjectEventArgs { Item = item });
    }

    public void RemoveItems(IEnumerable<TInterface> items)
    {
      foreach (var item in items)
      {
        RemoveItem(item);
      }
    }

    /// <summary>
    /// Removes the item form the current Items list by the ID of the row/item/object
    /// </summary>
    /// <param name="id">Id of the row/item/object to be removed</param>
    /// <returns>Returns true when the item is removed</returns>
    public bool RemoveItemById(int id)
    {
      // Find in Items
      TInterface item = ItemById(id);
      bool isRemoved = false;
      if (item != null)
      {
        RemoveItem(item);
        isRemoved = true;
      }

      // Find in Workspaces
      if (WorkspaceById(id) != null)
      {
        RemoveWorkspaceById(id);
        isRemoved = true;
      }
      return isRemoved;
    }

    public void RemoveWorkspaceById(int id)
    {
      for (int i = 0; i < WorkSpaceCount; i++)
      {
        if (WorkSpaces[i].Item.Id != id) continue;
        WorkSpaces.RemoveAt(i);
        return;
      }
    }

    public void ClearAllLists()
    {
      InternalItems.Clear();
      _internalItemByIds = null;
      SelectedItems?.Clear();
      WorkSpaces.Clear();
      ManagerMessageHandler?.OnCleared();
      _isLoaded = false;
      _disableUpdates = false;
    }

    public void ClearWorkspaces()
    {
      if (WorkSpaceCount > 0) WorkSpaces.Clear();
    }

    public bool Exchange(int index1, int index2)
    {
      return InternalItems.Exchange(index1, index2);
    }

    public bool Exchange(TInterface item1, TInterface item2)
    {
      return InternalItems.Exchange(item1, item2);
    }

    public TInterface FirstOrDefault(Func<TInterface, bool> predicate)
    {
      CheckLazyLoading();
      return InternalItems.FirstOrDefault(predicate);
    }


    public IList<TInterface> Where(Func<TInterface, bool> predicate)
    {
      CheckLazyLoading();
      return InternalItems.Where(predicate).ToList();
    }

    public bool MessageRaised()
    {
      return _singleMessageManager.HasMessage();
    }

    public TInterface ItemById(int? id)
    {
      return id != null ? ItemById((int)id) : null;

    }

    public TInterface ItemById(int id)
    {
      CheckLazyLoading();

      // Fast find ?
      var item = InternalItemByIds.ContainsKey(id) ? InternalItemByIds[id] : null;
      if (item != null) return item;

      // Slower but correct find...
      foreach (var i in Items)
      {
        if (i.Id != id) continue;
        item = i;
        break;
      }
      return item;

    }

    public IDictionary<int, TInterface> GetItemByIds()
    {
      return new Dictionary<int, TInterface>(InternalItemByIds);
    }

    /// <summary>
    /// Moves an item to a new position in the current Items list.
    /// </summary>
    /// <param name="item">The item that needs to be moved</param>
    /// <param name="newIndex">Position in the list where it needs to go</param>
    /// <returns></returns>
    public bool MoveItem(TInterface item, int newIndex)
    {
      var oldIndex = Items.IndexOf(item);
      if (oldIndex == -1) return false;

      Items.Remove(item);
      Items.Insert(newIndex, item);

      return true;
    }

    public void AddSelectedItem(TInterface item)
    {
      if (SelectedItems == null) SelectedItems = new List<TInterface>();
      if (!SelectedItems.Contains(item)) SelectedItems.Add(item);
    }

    public void RemoveSelectedItem(TInterface item)
    {
      if (SelectedItems == null) return;
      if (SelectedItems.Contains(item)) SelectedItems.Remove(item);
    }

    public void ClearSelectedList()
    {
      if (SelectedItems != null) SelectedItems.Clear();
    }

    #region Workspace operations ---------------------------------------------------

    public IWorkspace<TInterface> CreateWorkSpaceForInsert(TInterface sourceItem = null)
    {
      return AddWorkSpace(sourceItem, WorkspaceAction.Insert);
    }

    public IWorkspace<TInterface> CreateWorkSpace(TInterface sourceItem = null)
    {
      if (sourceItem == null || sourceItem.IsNew)
        return CreateWorkSpaceForInsert(sourceItem);

      if (!sourceItem.IsNew && sourceItem.RecordStatus == RecordStatus.Deleted)
        return CreateWorkSpaceForDelete(sourceItem);

      if (_disableUpdates)
        throw new InvalidDataException($"An attempt was made to update an item when updates are disabled in {GetType()}");

      return CreateWorkSpaceForModification(sourceItem);
    }

    public IWorkspace<TInterface> CreateWorkSpaceForInsert(TInterface sourceItem, out TInterface workItem)
    {
      var workSpace = AddWorkSpace(sourceItem, WorkspaceAction.Insert);
      workItem = workSpace.Item;
      return workSpace;
    }

    public IWorkspace<TInterface> CreateWorkSpaceForModification(TInterface sourceItem)
    {
      return sourceItem != null
       ? AddWorkSpace(sourceItem, WorkspaceAction.Modify)
       : CreateWorkSpaceForInsert();
    }


    public IWorkspace<TInterface> CreateWorkSpaceForDelete(TInterface sourceItem)
    {
      return AddWorkSpace(sourceItem, WorkspaceAction.Delete);
    }

    /// <summary>
    /// Identical to CreateWorkspaceForDelete, but used for Mark for Deletion workspace 
    /// Some BOs require Mark for Deletion used sometimes and full delete in others. 
    /// So have 2 operations.
    /// </summary>
    /// <param name="sourceItem"></param>
    /// <returns></returns>
    public IWorkspace<TInterface> CreateWorkSpaceForMarkToDelete(TInterface sourceItem)
    {
      return AddWorkSpace(sourceItem, WorkspaceAction.MarkForDelete);
    }

    public IWorkspace<TInterface> CreateWorkSpaceForMarkToArchive(TInterface sourceItem)
    {
      return AddWorkSpace(sourceItem, WorkspaceAction.MarkForArchive);
    }

    /// <summary>
    /// Finds a specific workspace based on the working item
    /// </summary>
    /// <param name="workItem"></param>
    /// <returns></returns>
    public IWorkspace<TInterface> GetWorkSpaceByWorkItem(TInterface workItem)
    {
      return WorkSpaces.FirstOrDefault(x => x.Item == workItem);
    }

    /// <summary>
    /// Finds a specific workspace based on the id of the working item
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public IWorkspace<TInterface> GetWorkSpaceByWorkItemId(int id)
    {
      return WorkSpaces.FirstOrDefault(obj => obj.Item.Id == id);
    }

    /// <summary>
    /// Deletes the item from the database and removes it from the list
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public bool DeleteItem(TInterface item)
    {
      var itemFromList = ItemById(item.Id);

      // Need to determine if already committed
      bool success = !item.IsNew ? CreateWorkSpaceForDelete(item).Commit() : true;

      if (success && itemFromList != null)
        RemoveItem(itemFromList);

      return success;
    }

    public bool DeleteItemById(int id)
    {
      var itemFromList = ItemById(id);

      if (itemFromList != null)
        return DeleteItem(itemFromList);

      //Fill in an interface instance by using an instance of the class and cast it to the interface item value ..
      var item = new TClass { Id = id };
      itemFromList = item; 

      return CreateWorkSpaceForDelete(itemFromList).Commit();
    }

    public bool RestoreItem(TInterface item)
    {
      ItemById(item.Id);

      if (item.IsNew) return true;

      var ws = CreateWorkSpaceForModification(item);
      ws.Item.RecordStatus = RecordStatus.Normal;
      return ws.Commit();
    }

    /// <summary>
    /// Sets the RecordStatus to 'Marked for Archive'.
    /// </summary>
    /// <param name="item"></param>
    /// <param name="reasonForArchive"></param>
    /// <returns></returns>
    public bool MarkItemForArchive(TInterface item, string reasonForArchive = null)
    {
      // This fails only when a record action logger is configured but this manager has no TableId.
      if (!IsStatusLoggingOk)
        throw new NullReferenceException($"When marking for archive the {GetType()} manager must have a TableId assigned");

      var isOk = false;

      // Need to determine if already committed

      if (!item.IsNew)
      {
        var ws = CreateWorkSpaceForMarkToArchive(item);
        ws.Item.RecordStatus = RecordStatus.MarkForArchive;
        isOk = ws.Commit();
        // The archive action is logged whether or not the commit succeeded, and it is logged as
        // the static user rather than as this manager's UserProxy.
        if (BusinessLogicCommonProperties.StaticRecordActionLogger != null && TableId != 0)
        {
          BusinessLogicCommonProperties.StaticRecordActionLogger.RecordAction(RecordStatus.MarkForArchive, item.Id,
            TableId, Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id, reasonForArchive);
        }
      }
      return isOk;
    }


    /// <summary>
    /// Sets the RecordStatus to 'Marked for Deletion'.
    /// The item will remain in the database with the RecordStatus flag set
    /// to MarkForDeletion (2) and is therefore not visible in the front end.
    /// </summary>
    /// <param name="item"></param>
    /// <param name="reasonForDeletion"></param>
    /// <returns></returns>
    public bool MarkItemForDelete(TInterface item, string reasonForDeletion = null)
    {
      if (!IsStatusLoggingOk)
        throw new NullReferenceException($"When marking for delete the {GetType()} manager must have a TableId assigned");


      var itemFromList = ItemById(item.Id);
      var isOk = false;

      // Need to determine if already committed

      if (!item.IsNew)
      {
        var ws = CreateWorkSpaceForMarkToDelete(item);
        ws.Item.RecordStatus = RecordStatus.MarkedForDeletion;
        isOk = ws.Commit();

        // The deletion action is logged whether or not the commit succeeded.
        if (BusinessLogicCommonProperties.StaticRecordActionLogger != null && TableId != 0)
        {
          BusinessLogicCommonProperties.StaticRecordActionLogger.RecordAction(RecordStatus.MarkedForDeletion, item.Id,
            TableId, Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id, reasonForDeletion);
        }
      }
      if (isOk && itemFromList != null)
        RemoveItem(itemFromList);

      return isOk;
    }

    /// <summary>
    /// Sets the RecordStatus to 'Marked for Deletion' (2).
    /// The item will remain in the database with the RecordStatus flag set
    /// to MarkForDeletion (2) and is therefore no longer visible in the front end.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="reasonForDeletion"></param>
    /// <returns></returns>
    public bool MarkItemForDelete(int id, string reasonForDeletion = null)
    {
      var item = ItemById(id);
      return item != null && MarkItemForDelete(item, reasonForDeletion);
    }


    public bool MarkItemForDeleteConfirmed(TInterface item)
    {
      var itemFromList = ItemById(item.Id);
      var isOk = false;

      // Need to determine if already committed

      if (!item.IsNew)
      {
        var ws = CreateWorkSpaceForModification(item);
        // This is saved as a modify that sets the complete-deletion status; no delete workspace is
        // used.
        ws.Item.RecordStatus = RecordStatus.MarkForCompleteDeletion;
        isOk = ws.Commit();
      }
      if (isOk && itemFromList != null)
        RemoveItem(itemFromList);

      return isOk;
    }

    /// <summary>
    /// Remove the deleted or markedForDelete status and return to a normal record/status.
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public bool ResetRecordStatus(TInterface item)
    {
      if (item.IsNew)
        throw new Exception("Cannot run ResetRecordStatus() on a new item!");

      var ws = CreateWorkSpaceForModification(item);
      ws.Item.RecordStatus = RecordStatus.Normal;
      return ws.Commit();
    }

    /// <summary>
    /// Places the workspace item into the items list without touching the database
    /// </summary>
    /// <param name="workspace">Specify a workspace or use _currentWorkspace</param>
    /// <returns></returns>
    public bool CommitNonSave(IWorkspace<TInterface> workspace = null)
    {
      if (workspace == null) workspace = _currentWorkspace;

      var item = ItemById(workspace.Item.Id);

      // Insert
      if (item == null)
      {
        item = workspace.Item;
        // An item not yet in the list is appended as-is, so the list holds the workspace instance
        // itself.
        Items.Add(workspace.Item);
      }
      else
      {
        // For deletes the list item is left as it is; only inserts and modifies copy values back.
        if (workspace.Mode != WorkspaceAction.Delete && workspace.Mode != WorkspaceAction.MarkForDelete)
        {
          item.Clone(workspace.Item, false);
        }
      }

      item.State = CommonObjectState.Committed;
      _lastCommittedId = workspace.Item.Id;
      RemoveWorkspaceFromList(workspace);
      return true;
    }

    /// <summary>
    /// Commits, or saves, all the items in the list.
    /// </summary>
    /// <param name="removeWorkSpace"></param>
    /// <returns></returns>
    public bool CommitAll(bool removeWorkSpace = true)
    {
      MoveUncommittedItemsToWorkspaces();

      var transactionOptions = new TransactionOptions
      {
        IsolationLevel = IxledorTransaction.Current != null ? IxledorTransaction.Current.IsolationLevel : IsolationLevel.ReadCommitted
      };
      using (var scope = new TransactionScope(TransactionScopeOption.Required, transactionOptions))
      {
        // The workspaces are cleared only when the ambient transaction really commits. If it rolls
        // back, they stay, so the user's edits are not lost.
        if (IxledorTransaction.Current != null)
          IxledorTransaction.Current.TransactionCompleted += (sender, args) =>
          {
            if (args.Transaction.TransactionInformation.Status == TransactionStatus.Committed)
            {
              if (removeWorkSpace) WorkSpaces.Clear();
            }
          };

        // ReSharper disable once ForCanBeConvertedToForeach
        // do not remove the workspaces at same time as committing ..
        for (int i = (WorkSpaces.Count - 1); i >= 0; i--)
        {
          // If item not committed return false to abort ..
          if (WorkSpaces[i].Commit(false) == false) return false;
        }
        scope.Complete();
        return true;
      }
    }

    /// <summary>
    /// Cancels, i.e. deletes without committing, all the items in the list
    /// </summary>
    public void CancelAll()
    {
      try
      {
        // Cancel() removes the workspace from the list through OnCancelWorkSpace, so index 0
        // always holds the next one to cancel.
        while (WorkSpaces.Count > 0)
        {
          WorkSpaces[0].Cancel();
        }
        // Without a captured snapshot there is nothing to roll back once the workspaces are
        // cancelled.
        if (!(_capturedItems?.Count > 0)) return;

        // else restore captured items to current manager item list
        foreach (var item in _capturedItems)
        {
          var currentItem = ItemById(item.Id);

          if (currentItem == null) continue;

          // Values from the captured snapshot are copied back into the live instance only where
          // they differ.
          if(IsItemDifferent(item,currentItem))
            currentItem.CloneCopy(item);
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Moves the new workspace items into the items list without saving them
    /// </summary>
    public void MoveWorkSpacesToItems()
    {
      for (int i = WorkSpaces.Count - 1; i >= 0; i--)
      {
        var ws = WorkSpaces[i];
        // Delete and mark-for-delete workspaces are left pending, because they need a database
        // action.
        if (ws.Mode == WorkspaceAction.Delete || ws.Mode == WorkspaceAction.MarkForDelete) continue;
        if (ws.Item.IsNew == false)
          throw new Exception("Only new workspace items can be committed using BaseBusinessObjectManager.MoveWorkSpacesToItems();");

        CommitNonSave(ws);
      }
    }

    public void SetMetaDataChanged()
    {
      _isLoaded = false;
    }


    public void ApplyAssignedRecordId(int sourceId, int targetId)
    {
      foreach (var workspace in WorkSpaces)
      {
        AssignRecordId(workspace, sourceId, targetId);
      }
    }

    public void ApplyAssignedRecordId(int sourceId, int targetId, int recordId, int tableId)
    {
      foreach (var workspace in WorkSpaces)
      {
        AssignRecordId(workspace, sourceId, targetId, recordId, tableId);
      }
    }

    /// <summary>
    /// Assigns a foreign key id to the named property of the items and the workspace items
    /// </summary>
    /// <param name="idPropertyName">Int property name of property holding the Id value normally a positive integer</param>
    /// <param name="id">new foreign key Id</param>
    /// <param name="whereNullOrZero">The foreign key must be null or the new id will be assigned</param>
    public void ApplyAssignedRecordId(string idPropertyName, int id, bool whereNullOrZero = true)
    { 

      foreach (var item in Items)
      {

        // With whereNullOrZero, values already above zero are kept; zero and negative values are
        // overwritten.
        if (whereNullOrZero && item.GetIntegerValue(idPropertyName) > 0) continue;

        item.UpdateIntegerProperty(idPropertyName, id);
      }
      foreach (var workspace in WorkSpaces)
      {
        if (whereNullOrZero && workspace.Item.GetIntegerValue(idPropertyName) > 0) continue;
        workspace.Item.UpdateIntegerProperty(idPropertyName, id);
      }
    }

    /// <summary>
    /// Returns the id if an item with this id exists in memory
    /// </summary>
    /// <param name="id">The parameter id to test for</param>
    /// <returns></returns>
    public int? GetIdIfExists(int? id)
    {
      if (id == null) return null;

      foreach (var item in Items)
      {

        if (item.Id != id) continue;

        return item.Id;
      }

      return null;
    }

    /// <summary>
    /// Looks at the modification and creation datetimes and returns the latest one.
    /// </summary>
    /// <returns></returns>
    public DateTime? GetLatestDateTime()
    {
      // The per-item value is ModifiedDateTime if set, otherwise CreatedDateTime. Max over
      // nullable values returns null for an empty list instead of throwing.
      return IsLoaded 
        ? Items.Max(i => i.ModifiedDateTime ?? i.CreatedDateTime) 
        : null;
    }

    public void ReplaceItems(IEnumerable<TInterface> items)
    {
      ClearAllLists();
      InternalItems = new List<TInterface>(items);
      _isLoaded = true;
    }

    public void SetLatestItemsDateTime()
    {
      LastLatestDateTime = GetLatestDateTime();
    }

    /// <summary>
    /// Returns and Items that are new, updated or removed since last refresh time.
    /// </summary>
    /// <param name="sinceDateTime"></param>
    /// <returns></returns>
    public ICollection<TInterface> GetNewOrUpdatedItems(DateTime? sinceDateTime = null)
    {

      var items = new Collection<TInterface>();
      // Falls back to the stored high-water mark, then to one month before today. For example, on
      // the 15th of March this checks for changes since the 15th of February at midnight.
      var since = sinceDateTime ?? LastLatestDateTime ?? DateTime.Today.AddMonths(-1);

      foreach (var itm in Items)
      {
        if (!(itm.CreatedDateTime > since || itm.ModifiedDateTime > since))
          continue;

        items.Add(itm);
      }
      return items;
    }

    public ICollection<TInterface> AllDirtyItems
    {
      get
      {
        var items = new Collection<TInterface>();
        var wsCount = WorkSpaceCount > 0;

        foreach (var item in Items)
        {
          // Return the workspace item instead if one exists ...
          var workspaceItem = wsCount ? GetWorkSpaceByWorkItemId(item.Id) : null;

          items.Add(workspaceItem == null ? item : workspaceItem.Item);
        }
        // Add Workspaces that do not also exist in Items eg. NEW workspace items  ..
        if (wsCount)
        {
          foreach (var ws in WorkSpaces)
          {
            if (ws.Item.IsNew) items.Add(ws.Item);
          }
        }
        return items;
      }

    }

    public int? ApiIntegrationId { get;set;}

   #endregion Workspace operations ------------------------------------------------
    #endregion Public properties ------------------------------------------------------------

    #region Public methods ------------------------------------------------------------
    /// <summary>
    /// Called when data is loaded via third party api and it is declared, 
    /// unseen to the manager, to be loaded
    /// </summary>
    public void SetAsLoaded()
    {
      if (_isLoaded) return;
      _isLoaded = true;
    }

    public void MoveUncommittedItemsToWorkspaces()
    {
      var itemsToBeRemoved = new List<TInterface>();
      foreach (var item in Items)
      {
        // Move not yet committed items to the workspace automatically..
        if (item.IsNew && WorkspaceById(item.Id) == null)
        {
          // New items with no workspace yet are given an insert workspace, so that CommitAll saves
          // them.
          CreateWorkSpaceForInsert(item);
          itemsToBeRemoved.Add(item);
        }
      }

      // New items are removed only after the loop, because the list being enumerated cannot be
      // changed inside it.
      foreach (var item in itemsToBeRemoved)
      {
        if (InternalItems.IndexOf(item) >= 0)
          InternalItems.Remove(item);
      }
      // Convert changed captured items to workspace items ..
      if (_capturedItems == null) return;

      var notNewItems = _capturedItems.Where(obj => !obj.IsNew).ToList();

      foreach (var capturedItem in notNewItems)
      {

        var currentItem = ItemById(capturedItem.Id);

        // Skip items no longer present or already in a delete workspace ..
        if (currentItem == null || WorkspaceById(capturedItem.Id)?.Mode == WorkspaceAction.Delete) continue;

        // A record marked for deletion since capture gets a full delete workspace rather than a
        // modify.
        if (currentItem.RecordStatus == RecordStatus.MarkedForDeletion)
        {
          CreateWorkSpaceForDelete(currentItem);
          continue;
        }

       // Only records whose simple property values differ from the snapshot get a modify
       // workspace.
       if(IsItemDifferent(currentItem,capturedItem))
         GetOrCreateWorkspace(currentItem);
      }
    }

    public List<int> GetCurrentIdList()
    {
      var currentList = new List<int>();

      foreach (var item in Items)
      {
        currentList.Add(item.Id);
      }
      return currentList;
    }

    public void SetAlternativeValidator(IBaseDataValidator<TInterface> validator)
    {
      AlternativeValidator = validator;
    }

    public void ClearStashedItems()
    {
      _itemStash?.Clear();
      _itemStash = null;
    }

    public void RestoreStashedItems()
    {
      if (_itemStash == null) return;

      foreach (var item in _itemStash)
      {
        if (ItemById(item.Id) == null)
          Items.Add(item);
      }
      ClearStashedItems();
    }

    public void StashCurrentItems()
    {
      _itemStash = new List<TInterface>();
      foreach (var item in Items)
      {
        _itemStash.Add(item);
      }
    }

    /// <summary>
    /// Checks whether adding or editing a record would cause a duplicate record based
    /// on the unique properties in the manager. The manager must contain the parent object
    /// as this is not validated against, but the managed item property must contain
    /// changes. When the manager cannot contain the parent item (i.e. a referential chain),
    /// then AlternativeValidation should be used on the parent item.
    /// The test performs on well-known basic types: int, string and decimal.
    /// </summary>
    /// <returns></returns>
    public bool IsDuplicatePropertyValue(TInterface item, string propertyName, bool ignoreCase = true)
    {
      var t = item.GetType();
      PropertyInfo p = t.GetProperty(propertyName); // Find property by name
      if (p == null) throw new Exception($"Property name \'{propertyName}\' not found in IsDuplicatePropertyValue()");
      var v1 = p.GetValue(item, null); // Obtain the value of the property to be check for uniqueness

      // Set comparison type on whether to ignore casing or not ..
      var compareType = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

      foreach (var c in Items) // the manager Items must not have the parent item with the (changed) property value
      {
        // Comparing by Id lets an item keep its own unchanged value while it is being edited.
        if (c.Id == item.Id) continue; // exempt the item itself from being considered a duplicate value, i.e. it may be edited

        // Must only test on a selected number of basic types ..
        if (p.PropertyType == typeof(string)) // Test strings ..
        {
          var t2 = (string)p.GetValue(c, null);
          // Two null strings count as a duplicate.
          if (!string.Equals((string)v1, t2, compareType)) continue;
          return true;
        }
        if (p.PropertyType == typeof(int) || p.PropertyType == typeof(int?)) // Test integers ..
        {
          // A boxed int unboxes straight into int?, so int and int? properties share one
          // comparison. Null equals null.
          var t1 = (int?)v1;
          var t2 = (int?)p.GetValue(c, null);
          if (t1 != t2) continue;
          return true;
        }
        if (p.PropertyType == typeof(decimal) || p.PropertyType == typeof(decimal?)) // Test numerics/decimals ..
        {
          var t1 = (decimal?)v1;
          var t2 = (decimal?)p.GetValue(c, null);
          if (t1 != t2) continue;
          return true;
        }
        // Unsupported property types throw only when another item is reached. If the list holds
        // only this item, the result is false and no type check happens.
        throw new Exception($"'{t}' property type not currently supported in IsDuplicatePropertyValue()\r\n\r\nIt may be possible to add a condition for this type");
      }
      return false;
    }

    public void SetLastCommittedItem(TInterface item)
    {
      // An item not yet in the list is added first, so LastCommittedItem can resolve it.
      if (ItemById(item.Id) == null) AddItem(item);
      _lastCommittedId = item.Id;
    }

    public void CaptureItems()
    {
      _capturedItems = new List<TInterface>();
      foreach (var item in Items)
      {
        _capturedItems.Add(GetCopyItem(item));
      }
    }

    public void RestoreCapturedItems()
    {
      // Clearing also drops all workspaces and selections before the snapshot objects are put
      // back.
      ClearAllLists();
      if (_capturedItems == null) return;
      _isLoaded = true;
      foreach (var item in _capturedItems)
      {
        Items.Add(item);
      }
    }
    public void ClearCapturedItems()
    {
      _capturedItems.Clear();
      _capturedItems = null;
    }

    public List<TInterface> GetCapturedItems()
    {
      return _capturedItems?.ToList();
    }

    public WorkspaceAction GetItemMode(TInterface item)
    {
      var ws = GetWorkSpaceByWorkItemId(item.Id);
      // Without a workspace, the mode follows from the item: new items count as Insert and saved
      // ones as Modify.
      return ws != null ? ws.Mode : (item.IsNew ? WorkspaceAction.Insert : WorkspaceAction.Modify);
    }
    #endregion Public methods ------------------------------------------------------------
    #endregion Public interface ------------------------------------------------------------

    #region Protected interface ------------------------------------------------------------
    #region Protected member variable ------------------------------------------------------------
    protected abstract IBaseDataValidator<TInterface> GetDataValidator();

    protected NewRecordInsertPosition NewRecordInsertPosition { get; set; } = NewRecordInsertPosition.Beginning;

    /// <summary>
    /// Dao for User Interface CRUD (Create, Read, Update and Delete) operations open on Ui WorkSpace actions!!
    /// </summary>
    protected IBaseDataAccessObject<TDtoInterface> CrudDao { get { return (IBaseDataAccessObject<TDtoInterface>)Dao; } }
    protected IBaseDataValidator<TInterface> AlternativeValidator { get; set; }
    protected IDataAccessObject Dao { get; set; }
    protected bool CopyReferences { get; set; }


    protected IsolationLevel DefaultIsolationLevel { get; set; }

    protected bool OptimisticWorkSpace { get; set; }

    /// <summary>
    /// Handed by some managers to RunToListAdaptor as its forceTransientMode argument; false unless a manager sets it.
    /// </summary>
    protected bool DontRefreshIfNotEmpty { get; set; }

    /// <summary>
    /// Create a copy of data into the workspace item object
    /// In normal circumstances this will be a full clone but if needed, a copy of the item
    /// could be created eg. to set default values so that only the specified fields in the copied item would be updated.
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    protected virtual TInterface GetCopyItem(TInterface item)
    {
      return item.Clone(true, false);
    }

    /// <summary>
    /// Performs addition operations after a successful insert
    /// </summary>
    /// <param name="dto"></param>
    /// <param name="item"></param>
    protected virtual bool AfterInsert(TDtoInterface dto, TInterface item)
    {
      // With position End the item is appended, and no insert index is computed.
      if (NewRecordInsertPosition == NewRecordInsertPosition.End)
      {
        AddItem(item);
        return true;
      }
      var insertIndex = GetNewInsertIndex(item);

      // The default GetNewInsertIndex returns -1, which places the new item first. Only a
      // non-negative index from an override, with a position other than Beginning, is used.
      if (insertIndex < 0 || NewRecordInsertPosition == NewRecordInsertPosition.Beginning)
        insertIndex = 0;

      InsertItem(insertIndex, item);
      return true;
    }

    /// <summary>
    /// Performs addition operations after a successful update
    /// </summary>
    /// <param name="dto"></param>
    /// <param name="item"></param>
    protected virtual bool AfterUpdate(TDtoInterface dto, TInterface item)
    {
      return true;
    }

    /// <summary>
    /// Performs addition operations after a successful delete 
    /// </summary>
    /// <param name="item"></param>
    protected virtual bool AfterDelete(TInterface item)
    {
      RemoveItem(item);
      return true;
    }

    /// <summary>
    /// Performs addition operations after a successful markforarchive (i.e. fake delete)
    /// </summary>
    /// <param name="item"></param>
    protected virtual bool AfterMarkForArchive(TInterface item)
    {
      return true;
    }

    /// <summary>
    /// Performs addition operations after a successful markforArchive (i.e. fake delete) 
    /// </summary>
    /// <param name="item"></param>
    protected virtual bool AfterMarkForDelete(TInterface item)
    {
      RemoveItem(item);
      return true;
    }

    /// <summary>
    /// Overridden to perform custom actions on Deleting  the business object marked for delete
    /// </summary>
    /// <param name="workSpace"></param>
    /// <param name="removeWorkSpace">Flags whether the workspace should now be deleted</param>
    /// <returns></returns>
    protected virtual bool OnDeleteWorkSpace(Workspace<TInterface> workSpace, bool removeWorkSpace = true)
    {
      if (workSpace.Mode != WorkspaceAction.Delete) return false;


      _singleMessageManager.ClearMessage();
      try
      {
        CrudDao.Delete(RunToDtoAdaptor(workSpace.Item));
      }
      catch (IxledorException ex)
      {
        RegisterDataErrorMessage(MessageCode.DataActionError, ex, workSpace.Item, DataProxy);
        return false;
      }
      if (AfterDelete(workSpace.Source))
      {
        if (removeWorkSpace) RemoveWorkspaceFromList(workSpace);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Override this method to be automatically called when a workspace is created
    /// Typically for Composites to create the worksapces of their subobjects.
    /// </summary>
    /// <param name="workSpace"></param>
    protected virtual void OnCreateWorkspace(IWorkspace<TInterface> workSpace)
    { }
    /// <summary>
    /// Override this method to be automatically called upon Loading of data from database
    /// </summary>
    protected virtual void RunLazyLoading()
    {
    }


    protected virtual void OnAfterDataAction(IWorkspace<TInterface> workspace)
    {
      var ev = AfterDataAction;

      ev?.Invoke(this, new DataActionEventArgs<TInterface>
      {
        Action = workspace.Mode,
        Item = workspace.Item
      });
    }

    /// <summary>
    /// Override this method to perform item level after clone operations in the workspace
    /// </summary>
    /// <param name="workSpaceItem"></param>
    /// <param name="sourceItem"></param>
    protected virtual void AfterCloneWorkspace(TInterface workSpaceItem, TInterface sourceItem)
    {
    }

    protected virtual void AfterCreateWorkspace(Workspace<TInterface> workSpace)
    { }

    /// <summary>
    /// Override this method to provide custom routine which populates a new Id into an existing, i.e. source key value
    /// Calls to ApplyAssignedRecordId assume an overriden implementation of this method.
    /// </summary>
    /// <param name="workspace"></param>
    /// <param name="sourceId"></param>
    /// <param name="targetId"></param>
    protected virtual void AssignRecordId(IWorkspace<TInterface> workspace, int sourceId, int targetId)
    {
      throw new InvalidOperationException("AssignRecordId() must be overridden before calling ApplyAssignedRecordId()");
    }

    protected virtual void AssignRecordId(IWorkspace<TInterface> workspace, int sourceId, int targetId, int recordId,
      int tableId)
    {
      throw new InvalidOperationException("AssignRecordId() must be overridden before calling ApplyAssignedRecordId()");
    }
    #endregion Protected member variable ------------------------------------------------------------

    #region Protected methods ------------------------------------------------------------
    protected void DisableUpdates()
    {
      _disableUpdates = true;
    }

    #endregion Protected methods ------------------------------------------------------------
    #endregion Protected interface ------------------------------------------------------------

    #region Private interface ------------------------------------------------------------
    #region Private methods ------------------------------------------------------------
    private TDtoInterface RunToDtoAdaptor(TInterface item)
    {
      return Adaptor.CreateCommonDataTransferObject(item);
    }

    /// <summary>
    /// Runs an adaptor with error handling
    /// </summary>
    /// <param name="predicateSelect">The name of the predicate/method</param>
    /// <returns></returns>
    protected TInterface RunToAdaptor(Func<TSelectDtoInterface> predicateSelect)
    {

      return InternalCatch<TInterface>(() =>
      {
        _singleMessageManager.ClearMessage();
        _disableUpdates = false;
        return Adaptor.CreateCommonBusinessObject(predicateSelect());
      });
    }

    protected ICollection<TInterface> RunToListAdaptorWithMerge(Func<ICollection<TSelectDtoInterface>> predicateSelect, bool onlyReplaceNewerItems = true)
    {
      // Merging rewrites list items in place, so this would leave workspace copies out of step
      // with their sources.
      if (WorkSpaceCount > 0) throw new Exception("Must not run RunToListAdaptorWithMerge() when there are active workspaces");


      // Forced transient mode returns the new objects without replacing InternalItems, so they can
      // be merged into the existing list.
      var newItems = RunToListAdaptor(predicateSelect, true);
      LoadedDateTime = DateTime.Now;
      foreach (var item in newItems)
      {
        var existingitem = ItemById(item.Id);
        if (existingitem != null)
        {
          // The incoming item replaces the existing one only when its ModifiedDateTime is later
          // than the existing modified time, or the created time if that is null. An incoming null
          // ModifiedDateTime makes the comparison false, so that item is skipped.
          if (onlyReplaceNewerItems &&
              !(item.ModifiedDateTime > (existingitem.ModifiedDateTime ?? existingitem.CreatedDateTime)))
            continue;
          // Existing instances are updated in place rather than swapped, so references held by
          // bindings or selections stay valid.
          existingitem.CloneCopy(item);

        }
        else
          Items.Add(item);
      }
      return newItems;
    }

    protected ICollection<TInterface> RunToListAdaptor(
      Func<ICollection<TSelectDtoInterface>> predicateSelect,
      bool forceTransientMode = false)
    {
      return InternalCatch(() =>
      {
        _singleMessageManager.ClearMessage();

        // In ContentOnly mode, or when forced, the loaded objects are returned but not kept in the
        // manager's list.
        if (_managerMode?.ManagerOptionMode == ManagerOptionMode.ContentOnly || forceTransientMode)
        {
          ManagerMessageHandler?.OnLoaded();
          _disableUpdates = false;
          _isLoaded = true;
          return Adaptor.CreateBusinessObjects(predicateSelect()).ToList();
        }

        // Pending workspaces are discarded before a reload, except inside an ambient
        // IxledorTransaction, where they may still belong to the running save.
        if (IxledorTransaction.Current == null)
          CancelAll();
        InternalItems = Adaptor?.CreateBusinessObjects(predicateSelect()).ToList()
                        ?? throw new Exception("The data adaptor has not been assigned");

        ManagerMessageHandler?.OnLoaded();
        // LoadedDateTime is not advanced on a load made while updates were disabled.
        if (!_disableUpdates) LoadedDateTime = DateTime.Now;
        _disableUpdates = false;
        _isLoaded = true;
        return InternalItems;
      }, () => new List<TInterface>());
    }
    private T InternalCatch<T>(Func<T> action, Func<T> getDefaultValue = null,int stackFrameLevel = 2)
    {
      try
      {
        return action();
      }
      catch (IxledorException ex)
      {
        // Frame 0 is this method and frame 1 is the wrapper that called it (RunToAdaptor or
        // RunToListAdaptor). With the default level of 2, the message is tagged with that
        // wrapper's caller.
        var method = new StackFrame(stackFrameLevel).GetMethod(); // Get the caller
        RegisterRetrieveDataErrorMessage(ex,method:method.Name);
      }
      // A IxledorException is recorded as the last message and swallowed here; the caller gets
      // the default value instead (an empty list for RunToListAdaptor, null for RunToAdaptor).
      // Other exceptions still propagate.
      return getDefaultValue != null ? getDefaultValue() : default(T);
    }

    private void RegisterDataValidationMessage(IxledorException exception, object currentObject, object dataSource, [CallerMemberName] string method = null)
    {
      _singleMessageManager.Register(MessageCode.DataValidationFailed,
        MessageType.Error,
        GetType(),
        method,
        exception,
        currentObject,
        dataSource);
    }

    private void RegisterDataErrorMessage(MessageCode code, IxledorException exception, object currentObject, object dataSource, [CallerMemberName] string method = null)
    {
      _singleMessageManager.Register(code,
        MessageType.ErrorIsFatal,
        GetType(),
        method,
        exception,
        currentObject,
        dataSource);
      
      BusinessLogicCommonProperties.MessageRaised?.Invoke(exception.Message);
    }


    private void RegisterRetrieveDataErrorMessage(IxledorException exception, object dataSource = null, [CallerMemberName] string method = null)
    {
      _singleMessageManager.Register(MessageCode.RetrieveListError,
        MessageType.ErrorIsFatal,
        GetType(),
        method,
        exception,
        dataSource: dataSource);

      BusinessLogicCommonProperties.MessageRaised?.Invoke(exception.Message);
    }
    #endregion Private methods ------------------------------------------------------------
    #endregion Private interface ------------------------------------------------------------

    #region Private member methods ------------------------------------------------------------

    /// <summary>
    /// Convenience method for executing save methods into a transaction ie. when there is more than one save operation ..
    /// Will roll back all changes if the caller returns false 
    /// </summary>
    /// <param name="commitActions"></param>
    /// <param name="transactionScopeOption"></param>
    /// <param name="isolationLevel"></param>
    /// <param name="methodName"></param>
    /// <returns></returns>
    protected bool ExecuteIntoTransaction(
    Func<bool> commitActions,
    TransactionScopeOption transactionScopeOption = TransactionScopeOption.Required,
    IsolationLevel isolationLevel = IsolationLevel.ReadCommitted,
    [CallerMemberName] string methodName = null)
    {
      try
      {
        var transactionOptions = new TransactionOptions { IsolationLevel = isolationLevel };
        using (var scope = new TransactionScope(transactionScopeOption, transactionOptions))
        {
          // Returning false leaves the scope incomplete, so disposing it rolls back everything
          // done in commitActions.
          if (commitActions() == false) return false;
          scope.Complete();
        }
        return true;
      }
      catch (TransactionException trExe)
      {
        // Only TransactionException is turned into a registered message. Other exceptions reach
        // the caller.
        RegisterRetrieveDataErrorMessage(new IxledorException(trExe), method: methodName);
        return false;
      }
    }

    protected void AddSelectedList(IEnumerable<TInterface> items, bool noDuplicates = true)
    {
      foreach (var item in items.Where(item => !noDuplicates || !SelectedItems.Contains(item)))
      {
        SelectedItems.Add(item);
      }
    }

    protected virtual int GetNewInsertIndex(TInterface item)
    {
      return -1;
    }

    private IDictionary<int, TInterface> InternalItemByIds
    {
      get
      {
        if (_internalItemByIds == null)
        {
          // Built on first use by grouping on Id, so a list with repeated Ids does not throw; the
          // first item for each Id wins. An empty or null list gives an empty dictionary, not
          // null.
          _internalItemByIds = _internalItems?.Any() ?? false
            ? _internalItems?.GroupBy(i => i.Id).ToDictionary(i => i.Key, g => g.First())
            : new Dictionary<int, TInterface>();
        }
        return _internalItemByIds;
      }
    }


    private IList<TInterface> InternalItems
    {
      get { return _internalItems ?? (_internalItems = new List<TInterface>()); }
      set
      {
        _internalItems = value;
        _internalItemByIds = null;
      }
    }

    private bool IsStatusLoggingOk
    {
      get
      {
        return BusinessLogicCommonProperties.StaticRecordActionLogger == null || TableId != 0;
      }
    }

    private ICommonWorkspaceAdaptor<TInterface, TSelectDtoInterface, TDtoInterface> WorkspaceAdaptor
    {
      get
      {
        return (ICommonWorkspaceAdaptor<TInterface, TSelectDtoInterface, TDtoInterface>)Adaptor;
      }
    }
    private IAdaptor<TInterface, TSelectDtoInterface, TDtoInterface> Adaptor { get; set; }



    public bool IsLoaded { get { return _isLoaded; } }

    /// <summary>
    /// Adds a workspace to a central list
    /// </summary>
    /// <param name="workSpace"></param>
    private void AddWorkspaceToList(IWorkspace<TInterface> workSpace)
    {
      if (workSpace == null) throw new ArgumentNullException(nameof(workSpace));
      WorkSpaces.Add(workSpace);
      AfterAddWorkspace(workSpace);
      _currentWorkspace = workSpace;
    }

    /// <summary>
    /// Override this method to perform item level after workspace operations
    /// </summary>
    /// <param name="workSpace"></param>
    protected virtual void AfterAddWorkspace(IWorkspace<TInterface> workSpace)
    {

    }


    /// <summary>
    /// Removes a workspace from the central list
    /// </summary>
    /// <param name="workSpace"></param>
    private void RemoveWorkspaceFromList(IWorkspace<TInterface> workSpace)
    {
      WorkSpaces.Remove(workSpace);

      // Remove from list too if exists as new items are added before committing ..
      var item = InternalItems?.FirstOrDefault(i => i == workSpace.Item && i.Id == 0);
      if (item != null)
        Items.Remove(item);

      // The current workspace falls back to the most recently added one that remains, or null when
      // none are left.
      _currentWorkspace = WorkSpaces.Count == 0 ? null : WorkSpaces[WorkSpaces.Count - 1];
    }

    /// <summary>
    /// Bark if manager has no user proxy or there is no user
    /// </summary>

    private void CheckUserProxyValidation()
    {
      if (UserProxy.User == null)
        throw new NullReferenceException(
          "The UserProxy.User is not set in the BaseBusinessObjectManager and must have a value in order to work with workspace objects!");
      // When AllowZeroUserId is set the threshold is -1, so user id 0 is accepted. Otherwise the
      // id must be 1 or more.
      if (UserProxy.User.Id <= (BusinessLogicCommonProperties.AllowZeroUserId ? -1 : 0))
        throw new Exception(
          "The UserProxy.User.Id in the BaseBusinessObjectManager does not have a valid user id!");
    }

    /// <summary>
    /// Bark if the workspace has access rights denied for workspace operations
    /// </summary>
    /// <param name="mode"></param>
    private void CheckWorkspaceOperationPermissions(WorkspaceAction mode)
    {
      var type = GetType().Name;
      if (mode == WorkspaceAction.Modify && !CanModify)
        throw new Exception($"The manager {type} attempted to create a for 'Modification' but the permission was revoked!");

      if (mode == WorkspaceAction.Insert && !CanAdd)
        throw new Exception($"The manager {type} attempted to create a for 'Insert' but the permission was revoked!");

      if (mode == WorkspaceAction.Delete && !CanDelete)
        throw new Exception($"The manager {type} attempted to create a for 'Delete' but the permission was revoked!");

      if (mode == WorkspaceAction.MarkForDelete && !CanMarkForDeletion)
        throw new Exception($"The manager {type} attempted to create a for 'MarkForDelete' but the permission was revoked!");

      if (mode == WorkspaceAction.MarkForArchive && !CanArchive)
        throw new Exception($"The manager {type} attempted to create a for 'MarkForArchive' but the permission was revoked!");
    }

    /// <summary>
    /// Create a workspace given a source and a workspace operation, i.e. insert, update or delete
    /// </summary>
    /// <param name="sourceItem"></param>
    /// <param name="workSpaceItem"></param>
    /// <param name="mode"></param>
    /// <returns></returns>
    private Workspace<TInterface> CreateWorkSpace(TInterface sourceItem, TInterface workSpaceItem, WorkspaceAction mode)
    {
      CheckWorkspaceOperationPermissions(mode);
      // Only one workspace may exist per Id.
      if (sourceItem != null && WorkspaceById(sourceItem.Id) != null)
        throw new Exception($"Cannot duplicate a workspace with the same Id of {sourceItem.Id}");

      var ws = new Workspace<TInterface>(sourceItem, workSpaceItem, mode, CopyReferences)
      {
        OnSaveHandler = OnSaveWorkSpace,
        OnCancelHandler = OnCancelWorkSpace,
        OnDeleteHandler = OnDeleteWorkSpace,
        Validator = AlternativeValidator ?? GetDataValidator()
      };
      DefaultIsolationLevel = DefaultIsolationLevel;

      AfterCreateWorkspace(ws);

      return ws;
    }

    /// <summary>
    /// Save the business object in the workspace
    /// </summary>
    /// <param name="workSpace"></param>
    /// <param name="removeWorkSpace"></param>
    /// <returns></returns>
    private bool OnSaveWorkSpace(Workspace<TInterface> workSpace, bool removeWorkSpace = true)
    {
      _singleMessageManager.ClearMessage();
      
      PreApplyAuditData(workSpace);

      var success = false;

      var validator = workSpace.Validator;

      try
      {
        //Additional check for insert and modify operations (delete doesn't require this)
        if ((workSpace.Mode == WorkspaceAction.Insert || workSpace.Mode == WorkspaceAction.Modify) &&
            !validator.Validate(workSpace, false, true))
        {
          // Only inserts and modifies are validated. Deletes and marks go straight to the data
          // access object.
          throw new IxledorException($"An attempt to save a workspace of type '{typeof(TInterface)}' failed validation!\r\n{validator.FirstExceptionPropertyName() ?? "Unknown"}");
        }
      }
      catch (IxledorException ex)
      {
        RegisterDataValidationMessage(ex, workSpace, DataProxy);
        // The validation failure is first recorded as the last message, then rethrown as a plain
        // Exception carrying the same text.
        throw new Exception(ex.Message);
      }

      // Perform actions

      string methodName = null;
      var dtoItem = RunToDtoAdaptor(workSpace.Item);
      // Every save carries the manager's ApiIntegrationId on the transfer object.
      dtoItem.ApiIntegrationId = ApiIntegrationId;
      try
      {
        switch (workSpace.Mode)
        {
          case WorkspaceAction.Insert:
            methodName = "Dao.Insert";

            if (CrudDao.Insert(dtoItem))
            {
              // Update the original object with identity value
              WorkspaceAdaptor.SetIdentity(dtoItem, workSpace.Item);
              // A creation time already set on the item is kept; otherwise it gets the local
              // current time.
              workSpace.Item.CreatedDateTime = workSpace.Item.CreatedDateTime ?? DateTime.Now;
              // AfterInsert overrides name the new record by LastCommittedId.
              _lastCommittedId = dtoItem.Id;
              success = AfterInsert(dtoItem, workSpace.Item);
            }
            break;
          case WorkspaceAction.Modify:
            methodName = "Dao.Update";
            success = CrudDao.Update(dtoItem) && AfterUpdate(dtoItem, workSpace.Item);
            break;
          case WorkspaceAction.MarkForDelete:
            methodName = "Dao.MarkForDeletion";
            // Marking needs a TableId, because the data access object records the status per
            // table.
            if (TableId == 0) throw new NullReferenceException("TableId cannot be null");
            success = CrudDao.MarkForDeletion(dtoItem, TableId) && AfterMarkForDelete(workSpace.Item);
            break;
          case WorkspaceAction.MarkForArchive:
            methodName = "Dao.MarkForArchive";
            if (TableId == 0) throw new NullReferenceException("TableId cannot be null");
            success = CrudDao.MarkForArchive(dtoItem, TableId) && AfterMarkForArchive(workSpace.Item);

            break;
        }
      }
      catch (IxledorException ex)
      {
        RegisterDataErrorMessage(MessageCode.DataActionError, ex, dtoItem, DataProxy, methodName);
        // Data errors are recorded with the name of the data access call, then rethrown as a plain
        // Exception.
        throw new Exception(ex.Message);
      }

      // raise an event for the manager to receive back .. this is not the competed or committed event ..
      if (!success) return false;

      workSpace.Item.State = CommonObjectState.Untouched;
      // The committed id is the one from the transfer object, which holds the identity set during
      // an insert.
      _lastCommittedId = dtoItem.Id;

      OnAfterDataAction(workSpace);

      if (removeWorkSpace) RemoveWorkspaceFromList(workSpace);
      return true;
    }

    /// <summary>
    /// Inserts, updates and modification date time values to the database record prior to committing save
    /// </summary>
    /// <param name="workSpace"></param>
    private void PreApplyAuditData(Workspace<TInterface> workSpace)
    {
      if (workSpace.Mode == WorkspaceAction.Insert)
      {
        // Creator fields already set, for example by an import, are kept; only empty ones are
        // filled from the current user.
        workSpace.Item.CreatedUserId = workSpace.Item.CreatedUserId ?? UserProxy.User.Id;
        workSpace.Item.CreatedUserFirstName = workSpace.Item.CreatedUserFirstName ?? UserProxy.User.FirstName;
        workSpace.Item.CreatedUserLastName = workSpace.Item.CreatedUserLastName ?? UserProxy.User.LastName;
      }

      // Mark-for-delete also stamps the modifier and the time, because it is saved as a status
      // change. Archive and full delete are not stamped here.
      if (workSpace.Mode == WorkspaceAction.Modify || workSpace.Mode == WorkspaceAction.MarkForDelete)
      {
        workSpace.Item.ModifiedUserId = UserProxy.User.Id;
        workSpace.Item.ModifiedUserFirstName = UserProxy.User.FirstName;
        workSpace.Item.ModifiedUserLastName = UserProxy.User.LastName;
        workSpace.Item.ModifiedDateTime = DateTime.Now;
      }
    }

    /// <summary>
    /// Check manager mode ...
    /// </summary>
    private void SetManagerOptionMode()
    {
      Check.Argument.IsNotNull(ManagerMode, "ManagerMode has not been set");
      // Modes below ContentList start with no list. The InternalItems getter still creates an
      // empty one on demand, so reads do not fail.
      InternalItems = ManagerMode.ManagerOptionMode >= ManagerOptionMode.ContentList
        ? new List<TInterface>()
        : null;

      SelectedItems = ManagerMode.ManagerOptionMode >= ManagerOptionMode.ContentList
        ? new List<TInterface>()
        : null;

      // Add, remove, clear and load notifications are raised only in ContentManagerMessage mode.
      ManagerMessageHandler = ManagerMode.ManagerOptionMode == ManagerOptionMode.ContentManagerMessage
        ? new ManagerMessageHandler()
        : null;
    }

    /// <summary>
    /// Checks if list needs lazy loading ..
    /// </summary>

    private void CheckLazyLoading()
    {
      if (_isLoaded) return;
      RunLazyLoading();
    }

    /// <summary>
    /// Return a unique id (minus currently) for new records not yet written to database
    /// </summary>
    /// <returns></returns>
    private int GetNextNewId()
    {
      // New unsaved items get ids that count down from zero, one sequence per manager instance:
      // the first is -1, the second -2, and so on. This keeps them apart from each other and from
      // the zero that means "no id yet".
      _nextNewId--;
      return _nextNewId;
    }

    /// <summary>
    /// Events triggered from workspace actions ..
    /// </summary>
    /// <param name="workSpace"></param>
    private void OnCancelWorkSpace(Workspace<TInterface> workSpace)
    {
      RemoveWorkspaceFromList(workSpace);
    }

    /// <summary>
    /// MVI events ..
    /// </summary>
    /// <param name="item"></param>
    private bool OnItemAdded(TInterface item)
    {
      // Only keeps the id index up to date if it has already been built. When it is null it is
      // rebuilt from the list on the next lookup, so there is nothing to add now. An Id already
      // present keeps its existing entry.
      if (_internalItemByIds == null || _internalItemByIds.ContainsKey(item.Id))
        return false;

      _internalItemByIds.Add(item.Id, item);
      return true;
    }
    /// <summary>
    /// Override this method to provide customized item comparison when capturing and comparing items
    /// </summary>
    /// <param name="item1"></param>
    /// <param name="item2"></param>
    /// <returns></returns>
    protected virtual bool IsItemDifferent(TInterface item1, TInterface item2)
    {
      foreach (PropertyInfo p in (item1.GetType()).GetProperties())
      {
        // Only value types, strings and byte arrays are compared. Reference properties such as
        // child objects are ignored.
        if (!p.PropertyType.IsValueType && p.PropertyType != typeof(string) && p.PropertyType != typeof(byte[]))
          continue;

        // Read-only properties are skipped, because they are usually computed from the writable
        // ones.
        if (!p.CanWrite) continue;

        var val1 = p.GetValue(item1, null);
        var val2 = p.GetValue(item2, null);

        if (val1 == null && val2 == null) continue;
        // Return a detected difference
        if (val1 == null) return true;
        if (!val1.Equals(val2))
          return true;
      }
      return false;
    }
    #endregion Private member methods ------------------------------------------------------------

    private void SetInstanceNumber()
    {
      if (InstanceNumber > 0) return;
      // The static counter starts at 1, so the first instance gets number 2. The guard keeps a
      // number once it has been set.
      InstanceNumber = ++_instanceCounter;
    }
  }
}
