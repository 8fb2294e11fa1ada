using Ixledor.Common.BusinessObjects.Helpers;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Compliance.Adaptors;
using Ixledor.Dramevio.Compliance.DataAccessObjects;
using Ixledor.Dramevio.Compliance.Helpers;
using Ixledor.Dramevio.Compliance.Validators;
using Ixledor.Dramevio.Compliance.BusinessObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Ixledor.Common.Managers;

namespace Ixledor.Dramevio.Compliance.BusinessLogic
{
    /// <summary>
    /// Manager class for Compliance Item BusinessObjects.
    /// </summary>
    public class ComplianceItemManager : BaseBusinessObjectManager<IComplianceItem, ComplianceItem, IComplianceItemSelectDto, IComplianceItemDto>,
        IComplianceItemManager
    {
        #region Private Members

        private readonly IComplianceItemDao _dao;
        private DramevioTableId _lastParentTableId;
        private int _lastParentRecordId;
        private bool _lastIncludeParentGroup;
        private bool _lastIncludeChildItems;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public ComplianceItemManager() : this(new ComplianceItemDao(), new ComplianceItemAdaptor())
        {
        }

        /// <summary>
        /// Constructor that accepts an IDataProxy.
        /// </summary>
        /// <param name="dataProxy">The data proxy to use to access the data.</param>
        /// <param name="managerOptionMode">Lets you specify the option mode (Live, Test, Demo, Training)</param>
        public ComplianceItemManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new ComplianceItemDao(dataProxy), new ComplianceItemAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// Constructor that accepts an IUserProxy.
        /// </summary>
        /// <param name="userProxy">The user proxy that defines the current user.</param>
        /// <param name="dataProxy">The data proxy to use to access the data.</param>
        /// <param name="managerOptionMode">Lets you specify the option mode (Live, Test, Demo, Training)</param>
        public ComplianceItemManager(IUserProxy userProxy = null, IDataProxy dataProxy = null,
            ManagerOptionMode? managerOptionMode = null) : this(new ComplianceItemDao(dataProxy), new ComplianceItemAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Constructor with dependency injection.
        /// </summary>
        /// <param name="dao">The data access object you wish to use.</param>
        /// <param name="adaptor">The adaptor you wish to use.</param>
        /// <param name="managerOptionMode">Lets you specify the option mode (Live, Test, Demo, Training)</param>
        /// <param name="userProxy">The user proxy that defines the current user.</param>
        public ComplianceItemManager(IComplianceItemDao dao, ICommonWorkspaceAdaptor<IComplianceItem, IComplianceItemSelectDto, IComplianceItemDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            
            // Marks this manager as handling the ComplianceItem table for the base manager.
            TableId = (int)DramevioTableId.ComplianceItem;
        }

        #endregion

        #region Public Methods

        #region Select Methods

        /// <summary>
        /// Selects a single item with the specified Id.
        /// </summary>
        /// <param name="id">The id of the item you wish to select.</param>
        /// <returns>Returns the requested item.</returns>
        public IComplianceItem SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Selects a collection of compliance items based on the given parameters.
        /// </summary>
        /// <param name="parentTableId">The ParentTableId of the items you wish to select.</param>
        /// <param name="parentRecordId">The ParentRecordId of the items you wish to select.</param>
        /// <param name="includeParentGroup"> If set to True, select the parent group. If set to false do not.</param>
        /// <param name="includeChildItems"> If set to True, select child items. If set to false do not.</param>
        /// <returns>Returns the requested collection of items.</returns>
        public ICollection<IComplianceItem> Select(DramevioTableId parentTableId,
            int parentRecordId, bool includeParentGroup, bool includeChildItems)
        {
            // Remembers the arguments so that ReloadOriginalItems can repeat this same query.
            _lastParentTableId = parentTableId;
            _lastParentRecordId = parentRecordId;
            _lastIncludeParentGroup = includeParentGroup;
            _lastIncludeChildItems = includeChildItems;

            // Results are ordered by the order number ComplianceHelper gives each item type, so
            // the same type keeps its place whatever order the data access returns.
            return RunToListAdaptor(() => _dao.Select((int)parentTableId, parentRecordId, includeParentGroup, includeChildItems, false, false, false, false)
                .OrderBy(obj => ComplianceHelper.GetComplianceItemOrderNumber((ComplianceRequiredOption)obj.ComplianceItemType)).ToList());
        }

        /// <summary>
        /// Selects the Template items for Jobs, i.e. items with ParentTableId and ParentRecordId = 0
        /// </summary>
        /// <param name="onlyTemplate">Whether or not to restrict selection to only Template items (Defaults to true).</param>
        /// <param name="onlyGlobal">Whether or not to restrict selection to NON Template items. They will be ORed together with onlyTemplate, so to select only Global items, both onlyTemplate and onlyGlobal need to be false.</param>
        /// <param name="onlyJobFunction">Whether or not to restrict selection to only Job Function items.</param>
        /// <param name="onlyIndustry">Whether or not to restrict selection to only Industry items.</param>
        public ICollection<IComplianceItem> SelectTemplateItems(bool onlyTemplate = true, bool onlyGlobal = false, bool onlyJobFunction = false, bool onlyIndustry = false)
        {
            // Clearing the remembered parent to 0/0 makes ReloadOriginalItems treat the last load
            // as a template load.
            _lastParentTableId = 0;
            _lastParentRecordId = 0;
            _lastIncludeParentGroup = false;
            _lastIncludeChildItems = false;

            return RunToListAdaptor(() =>
                _dao.Select(0, 0, false, false, onlyTemplate, onlyGlobal, onlyJobFunction, onlyIndustry).OrderBy(obj =>
                    obj.GroupName ?? obj.CustomFieldName ?? "").ToList());
        }

        public void ReloadOriginalItems()
        {
            // A 0/0 parent means the last load was of templates. Such a reload always uses the
            // default template filters, not any onlyGlobal or onlyJobFunction flags passed
            // earlier.
            if (_lastParentTableId == 0 && _lastParentRecordId == 0)
            {
                SelectTemplateItems();
                return;
            }

            Select(_lastParentTableId, _lastParentRecordId, _lastIncludeParentGroup, _lastIncludeChildItems);
        }

        /// <summary>
        /// Selects the number of compliance items assigned to the specified UserFieldDefinition object
        /// </summary>
        /// <param name="userFieldId">The user fields UserFieldDefinitionId property</param>
        public int SelectCountOfItemsAssignedToUserFieldId(int userFieldId)
        {
            return _dao.SelectCountOfItemsAssignedToUserFieldId(userFieldId);
        }

        public ICollection<IComplianceItem> ItemsByRecordAndTableId(DramevioTableId tableId, int recordId)
        {
            var list = new Collection<IComplianceItem>();

            foreach (var item in Items)
            {
                if (item.ParentTableId == tableId && item.ParentRecordId == recordId)
                {
                    list.Add(item);
                }
            }

            return list;
        }

        #endregion

        #region Helpers

        public ComplianceItemDuplicationStatus GetDuplicationState(IComplianceItem item)
        {
            foreach (var tmpItem in Items)
            {
                // The item is skipped when compared with itself. Items sharing the same Id, such
                // as several unsaved ones, are never compared with each other.
                if (item.Id == tmpItem.Id) continue;
                if (tmpItem.ComplianceItemType != item.ComplianceItemType) continue;

                if (tmpItem.ComplianceItemType == ComplianceRequiredOption.UserField)
                {
                    int? tmpItemFieldId = tmpItem.UserFieldId;
                    int? itemFieldId = item.UserFieldId;

                    // UserField items clash only when they point at the same user field. A null
                    // field id equals only another null.
                    if (tmpItemFieldId != itemFieldId) continue;
                }

                // a group needs to have a unique name
                if (item.ComplianceItemType == ComplianceRequiredOption.Group ||
                    item.ComplianceItemType == ComplianceRequiredOption.SingleChoice)
                {
                    // Group and SingleChoice items clash when they share a parent and a GroupName.
                    // This check is skipped when running under the Assembler application.
                    // string.Equals counts two null names as equal.
                    if (item.ParentRecordId == tmpItem.ParentRecordId &&
                        item.ParentTableId == tmpItem.ParentTableId &&
                        DramevioHelper.DramevioApplicationId != DramevioApplicationId.Assembler &&
                        string.Equals(item.GroupName, tmpItem.GroupName))
                        return ComplianceItemDuplicationStatus.NullNameHasDuplicates;
                }

                if (item.ParentRecordId == tmpItem.ParentRecordId && item.ParentTableId == tmpItem.ParentTableId)
                {
                    switch (item.ComplianceItemType)
                    {
                        case ComplianceRequiredOption.UserField:
                            int? thisItemFieldId = item.UserFieldId;
                            int? tmpItemFieldId = tmpItem.UserFieldId;
                            if (thisItemFieldId != tmpItemFieldId)
                                continue;
                            return ComplianceItemDuplicationStatus.FieldHasDuplicates;
                        default:
                            // Every other type lying strictly between UserField and Group in the
                            // enum order counts as a duplicate once it shares the same parent.
                            // That makes such a type allowed only once per parent.
                            if (item.ComplianceItemType > ComplianceRequiredOption.UserField &&
                                item.ComplianceItemType < ComplianceRequiredOption.Group)
                                return ComplianceItemDuplicationStatus.FieldHasDuplicates;
                            continue;
                    }
                }
            }

            return ComplianceItemDuplicationStatus.NoDuplicates;
        }

        #endregion

        public IList<int> SelectAssociatedJobFunctionIds()
        {
            List<int> jobFunctionIds = new List<int>();
            foreach (var x in _dao.SelectAssociatedJobFunctionIds())
            {
                jobFunctionIds.Add(x.Id);
            }

            return jobFunctionIds;
        }

        /// <summary>
        /// Will convert and insert all items belonging to a given Member Type Group into the target Compliance Item Id
        /// </summary>
        /// <param name="parentRecordId">Parent Record Id of the group from which items will be taken.</param>
        /// <param name="parentTableId">Parent Table Id of the group from which items will be taken.</param>
        /// <param name="targetComplianceItemId">Compliance Item Id the selected group will be inserted into.</param>
        /// <param name="createdUserId">Selected User Id which is performing all the actions.</param>
        /// <param name="referenceDate">Selected reference date.</param>
        public bool InsertFromGroup(int parentRecordId, DramevioTableId parentTableId, int targetComplianceItemId, int createdUserId, DateTime referenceDate)
        {
            return _dao.InsertFromGroup(parentRecordId, (int)parentTableId, targetComplianceItemId, createdUserId, referenceDate);
        }

        public ICollection<IComplianceItem> GetItemsInPathFromId(int id)
        {
            var item = ItemById(id);
            var list = new Collection<IComplianceItem>();

            // Builds the path from the root down to the given id by inserting each parent at the
            // front. The climb stops at a SingleChoice item, or at an item whose parent is not
            // another compliance item. It also ends when a parent is not in Items, and then the
            // list starts below that point.
            while (item != null)
            {
                list.Insert(0, item);

                if (item.ComplianceItemType == ComplianceRequiredOption.SingleChoice ||
                    item.ParentTableId != DramevioTableId.ComplianceItem) break;

                item = ItemById(item.ParentRecordId);
            }

            return list;
        }

        public IComplianceItem GetOrLoadItemById(int id)
        {
            var item = ItemById(id);

            if (item == null)
            {
                item = SelectFirst(id);

                if (item != null)
                    AddItem(item);
            }

            // When the item is not loaded and the select returns null, SelectFirst runs a second
            // time here.
            return item ?? SelectFirst(id);
        }

        public IComplianceItem GetRootSourceComplianceItem(DramevioTableId rootTableId, int rootRecordId, int? rootId = null)
        {
            // With rootId given, the table and record arguments are ignored.
            return rootId.HasValue 
                ? Items.FirstOrDefault(obj => obj.Id == rootId) 
                : Items.FirstOrDefault(obj => obj.ParentTableId == rootTableId && obj.ParentRecordId == rootRecordId);
        }

        public int? GetSingleSourceJobComplianceItemId()
        {
            int? sourceId = null;

            foreach (var item in Items)
            {
                // Returns null when a TemplateBase-parented item is met after any earlier item.
                // Otherwise the result is the Id of the last item in Items, or null when Items is
                // empty.
                if (item.ParentTableId == DramevioTableId.TemplateBase && sourceId.HasValue) return null;

                sourceId = item.Id;
            }

            return sourceId;
        }

        public bool CreateBaseItem(DramevioTableId sourceTableId, int sourceRecordId, string name, ComplianceRequiredOption itemType, ComplianceItemGroupOption groupCondition)
        {
            var workspace = CreateWorkSpaceForInsert();

            workspace.Item.ParentTableId = sourceTableId;
            workspace.Item.ParentRecordId = sourceRecordId;
            workspace.Item.GroupName = name;
            workspace.Item.ComplianceItemType = itemType;
            workspace.Item.GroupCondition = groupCondition;
            // Makes a later ReloadOriginalItems include child items, while leaving the other
            // remembered arguments as they were.
            _lastIncludeChildItems = true;
            return workspace.Commit(true);
        }

        /// <summary>
        /// Method to create automatic base compliance items for Jobs.
        /// </summary>
        public int CreateBaseAutoComplianceItems(string name, ComplianceChargeType? chargeType = null, int? jobFunctionListItemId = null, int? industryListItemId = null, int? businessTypeListItemId = null)
        {
            return _dao.CreateBaseAutoComplianceItems(name, (byte?)chargeType, jobFunctionListItemId, industryListItemId, businessTypeListItemId);
        }

        /// <summary>
        /// Method to delete a compliance item from a collection.
        /// </summary>
        public bool DeleteComplianceItem(IComplianceItem item)
        {
            // Walks the deleted item's descendants level by level. Each entry of levelsUniqueIds
            // holds the ids of one depth, and index 0 is the item itself. The loop stops once a
            // pass over the newest level adds no further level.
            var counter = 0;
            var levelsUniqueIds = new List<List<int>> { new List<int> { item.Id } };

            // The item is deleted through the base manager before any descendant is gathered. If
            // that fails, nothing is removed from the local collection and false is returned.
            if (!DeleteItem(item)) return false;
            if (item.IsGroupType)
            {
                // The bound is re-read on every pass, so levels added inside the loop are visited
                // too. For a group with two children, one of which holds three items, the lists
                // end up as {group}, {c1, c2}, {g1, g2, g3}.
                while (counter <= levelsUniqueIds.Count - 1)
                {
                    var newLevelCreated = false;

                    foreach (var levelUniqueId in levelsUniqueIds[counter])
                    {
                        foreach (var innerItem in Items)
                        {
                            if (innerItem.ParentTableId == DramevioTableId.ComplianceItem &&
                                innerItem.ParentRecordId == levelUniqueId)
                            {
                                // Only the first child found in a pass opens a new level. Later
                                // children in the same pass are appended to that last list.
                                if (newLevelCreated == false)
                                {
                                    levelsUniqueIds.Add(new List<int> { innerItem.Id });
                                    newLevelCreated = true;
                                }
                                else
                                {
                                    levelsUniqueIds[levelsUniqueIds.Count - 1].Add(innerItem.Id);
                                }
                            }
                        }
                    }

                    counter++;
                }
            }

            // Only the ids are removed from the local Items. The descendants are not deleted one
            // by one through the manager here.
            foreach (var idToDelete in levelsUniqueIds.SelectMany(levelIds => levelIds))
            {
                RemoveItemById(idToDelete);
            }

            return true;
        }

        #endregion

        public bool DeleteItemByJobId(int jobId)
        {
            return _dao.DeleteItemByJobId(jobId);
        }

        public bool CreateSampleData()
        {
            return _dao.CreateSampleData();
        }

        #region Private and Protected Methods

        protected override IBaseDataValidator<IComplianceItem> GetDataValidator()
        {
            return new ComplianceItemValidator(this);
        }

        /// <summary>
        /// Copies the group under the new parent, then every direct child of the source group under
        /// the new copy, and recurses into children that are Groups. Each child's parent id comes
        /// from the Id its parent received on commit, so a parent must be saved before its
        /// children.
        /// </summary>
        private void CascadeCommitGroup(DramevioTableId newParentTableId, int newParentRecordId, IComplianceItem sourceGroupItem, IEnumerable<IComplianceItem> sourceItems)
        {
            var newId = SaveItemUnderNewContext(sourceGroupItem, newParentTableId, newParentRecordId);

            // The source items are enumerated once and then reused, including in the recursive
            // calls.
            var itemsList = sourceItems.ToList();

            foreach (var imtermediateItem in itemsList.Where(obj => (int)obj.ParentTableId == (int) DramevioTableId.ComplianceItem && obj.ParentRecordId == sourceGroupItem.Id))
            {
                var savedId = SaveItemUnderNewContext(imtermediateItem, DramevioTableId.ComplianceItem, newId);

                // Only Group children recurse. A SingleChoice child is saved as a Group, but its
                // own children are not copied.
                if (imtermediateItem.ComplianceItemType == ComplianceRequiredOption.Group)
                {
                    CascadeCommitGroup(DramevioTableId.ComplianceItem, savedId, imtermediateItem, itemsList);
                }
            }
        }

        private int SaveItemUnderNewContext(IComplianceItem item, DramevioTableId parentTableId, int parentRecordId)
        {
            var workspace = CreateWorkSpaceForInsert();

            // Clones the source into a fresh insert workspace and resets the audit fields. The new
            // parent is then set, so the copy gets its own Id and is not tied to the original
            // parent.
            workspace.Item.CloneCopy(item, false);
            workspace.Item.InitialiseAuditInformation();
            
            workspace.Item.ParentTableId = parentTableId;
            workspace.Item.ParentRecordId = parentRecordId;

            if (workspace.Item.ComplianceItemType == ComplianceRequiredOption.SingleChoice)
            {
                // the entire structure needs to be converted to groups in order to be saved corectly
                workspace.Item.ComplianceItemType = ComplianceRequiredOption.Group;
            }

            // The Id is read after the commit, since the children saved next need it as their
            // ParentRecordId. The result of the commit is not checked.
            workspace.Commit(true);
            return workspace.Item.Id;
        }
        #endregion
    }
}
