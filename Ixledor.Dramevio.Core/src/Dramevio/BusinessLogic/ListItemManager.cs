#region

using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Dramevio.Validators;

#endregion

namespace Ixledor.Dramevio.BusinessLogic
{

    /// <summary>
    /// Class ListItemManager
    /// </summary>
    public class ListItemManager : Ixledor.Common.Managers.BaseBusinessObjectManager<IListItem, ListItem, IListItemSelectDto, IListItemDto>, IListItemManager
    {
        /// <summary>
        /// The _dao
        /// </summary>
        private readonly IListItemDao _dao;

        private readonly IApplicationDataManager _applicationDataManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="ListItemManager"/> class.
        /// </summary>
        /// <param name="applicationDataManager">The application data manager.</param>
        public ListItemManager(IApplicationDataManager applicationDataManager) : this(applicationDataManager, new ListItemDao(), new ListItemAdaptor())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ListItemManager" /> class.
        /// </summary>
        /// <param name="applicationDataManager">The application data manager.</param>
        /// <param name="dataProxy">The data proxy.</param>
        /// <param name="managerOptionMode">The manager option mode.</param>
        public ListItemManager(IApplicationDataManager applicationDataManager, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = ManagerOptionMode.Select) : this(applicationDataManager, new ListItemDao(dataProxy), new ListItemAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ListItemManager" /> class.
        /// </summary>
        /// <param name="applicationDataManager">The application data manager.</param>
        /// <param name="userProxy">The user proxy.</param>
        /// <param name="dataProxy">The data proxy.</param>
        /// <param name="managerOptionMode">The manager option mode.</param>
        public ListItemManager(IApplicationDataManager applicationDataManager, IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = ManagerOptionMode.Select) : this(applicationDataManager, new ListItemDao(dataProxy), new ListItemAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ListItemManager" /> class.
        /// </summary>
        /// <param name="applicationDataManager">The application data manager.</param>
        /// <param name="dao">The dao.</param>
        /// <param name="adaptor">The adaptor.</param>
        /// <param name="managerOptionMode">The mode specifying whether you want the manager to read from the db or be stateless.</param>
        /// <param name="userProxy">The proxy to the logged in user.</param>
        public ListItemManager(IApplicationDataManager applicationDataManager, IListItemDao dao, ICommonWorkspaceAdaptor<IListItem, IListItemSelectDto, IListItemDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            _applicationDataManager = applicationDataManager;
            // Sets the table id for this manager to the list item table.
            TableId = (int)DramevioTableId.ListItem;
        }

        /// <summary>
        /// Selects the first.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>IListItem.</returns>
        public IListItem SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Selects the specified id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>ICollection&lt;IListItem&gt;.</returns>
        public ICollection<IListItem> Select(DramevioListItemRecordType? id = null)
        {
            // A null type is passed to the DAO as a null int, so every record type is loaded. Any
            // other value is cast to its underlying int.
            var items = _dao.Select(id == null ? null : (int?)id);
            // Entries with a display order are sorted by DisplayOrder written with ten digits, so
            // the text comparison follows the number: 2 sorts before 10. RecordType and SystemType
            // then break ties.
            return RunToListAdaptor(() =>
                (from obj in items
                 orderby
                     //display order is only for few list item record type
                     ListItemHelper.HasDisplayOrder((DramevioListItemRecordType)obj.RecordType) ? obj.DisplayOrder.ToString("D10") : obj.Name,
                     obj.RecordType,
                     obj.SystemType
                 select obj).ToList(), false);
        }

        /// <summary>
        /// Items the type of the by.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="excludeArchived">if set to <c>true</c> [exclude archived].</param>
        /// <returns>IList&lt;IListItem&gt;.</returns>
        public IList<IListItem> ItemsByType(DramevioListItemRecordType type, bool excludeArchived = true)
        {
            // Active records are filtered only when excludeArchived is true. Entries whose
            // SystemType is non-zero sort first, because false orders before true. Within each
            // group, language levels sort by DisplayOrder and everything else by Name.
            return (from obj in Items
                    where
                        obj.RecordType == type &&
                        (!excludeArchived || obj.RecordStatus == RecordStatus.Active)
                    orderby
                        obj.SystemType == 0,
                        obj.RecordType == DramevioListItemRecordType.LanguageLevels ? obj.DisplayOrder.ToString("D10") : obj.Name
                    select obj).ToList();
        }

        /// <summary>
        /// Items the name of the type and.
        /// </summary>
        /// <param name="recordType">Type of the record.</param>
        /// <param name="name">The name.</param>
        /// <returns>IListItem.</returns>
        public IListItem ItemByTypeAndName(DramevioListItemRecordType recordType, string name)
        {
            foreach (var item in Items)
            {
                if (item.RecordType != recordType) continue;
                // The name is compared ignoring case under the current culture. The first match of
                // the type is returned, and null when there is none.
                if (string.Equals(item.Name, name, System.StringComparison.CurrentCultureIgnoreCase)) return item;
            }
            return null;
        }

        /// <summary>
        /// Gets the comment categories.
        /// </summary>
        /// <value>The comment categories.</value>
        public IList<IListItem> CommentCategories
        {
            get { return ItemsByType(DramevioListItemRecordType.DocumentCategory); }
        }

        /// <summary>
        /// Gets the default For Type.
        /// </summary>
        /// <param name="recordType">Type of the record.</param>
        /// <returns>IListItem.</returns>
        public IListItem GetDefaultForType(DramevioListItemRecordType recordType)
        {
            foreach (var item in Items)
            {
                if (item.RecordType != recordType) continue;
                // Only an active default counts. If several active defaults exist, the first one
                // in Items order is returned.
                if (item.IsDefault && item.RecordStatus == RecordStatus.Active) return item;
            }

            return null;
        }

        /// <summary>
        /// Gets the default Active For Type.
        /// </summary>
        /// <param name="recordType">Type of the record.</param>
        /// <returns>IListItem.</returns>
        public IListItem GetDefaultActiveForType(DramevioListItemRecordType recordType, bool asActive)
        {
            foreach (var item in Items)
            {
                if (item.RecordType != recordType) continue;
                // asActive chooses the system type: true needs SystemType 1 and false needs 0. Any
                // other system type is never returned.
                if (item.IsDefault && item.RecordStatus == RecordStatus.Active && item.SystemType == (asActive ? 1 : 0)) return item;
            }

            return null;
        }

        /// <summary>
        /// Gets the Default Id for the specific list item type.
        /// </summary>
        /// <param name="listItemType">Type of the list item.</param>
        public int? GetDefaultIdForType(DramevioListItemRecordType listItemType)
        {
            var item = GetDefaultForType(listItemType);
            return item?.Id;
        }

        /// <summary>
        /// Gets the default for or first for type.
        /// </summary>
        /// <param name="recordType">Type of the record.</param>
        /// <returns>IListItem.</returns>
        public IListItem GetDefaultOrFirstForType(DramevioListItemRecordType recordType)
        {
            var item = GetDefaultForType(recordType);

            if (item != null)
            {
                return item;
            }

            // When there is no active default, the first entry of the type in Items order is
            // returned, whether or not it is archived.
            foreach (var obj in Items)
            {
                if (obj.RecordType == recordType)
                    return obj;
            }

            return null;
        }

        /// <summary>
        /// Gets the Default Id or first for type. 
        /// </summary>
        /// <param name="recordType">Type of the record.</param>
        /// <returns>System.Nullable&lt;System.Int32&gt;.</returns>
        public int? GetDefaultIdOrFirstForType(DramevioListItemRecordType recordType)
        {
            var listItem = GetDefaultOrFirstForType(recordType);
            return listItem?.Id;
        }

        /// <summary>
        /// Gets the default for or first for type.
        /// </summary>
        /// <param name="recordType">Type of the record.</param>
        /// <returns>IListItem.</returns>
        public IListItem GetDefaultOrFirstForTypeAndSystemType(DramevioListItemRecordType recordType, int systemType, bool includeArchived = true)
        {
            // The result stays null when no entry matches both the record type and the system
            // type.
            IListItem fallback = null;

            foreach (var obj in Items)
            {
                if (obj.RecordType != recordType)
                    continue;

                if (obj.SystemType != systemType)
                    continue;

                // The fallback is the first entry of the matching type and system type. It must be
                // active, unless includeArchived is true. Archived entries are accepted by
                // default.
                if (fallback == null)
                    if (obj.RecordStatus == RecordStatus.Active ||
                        (obj.RecordStatus != RecordStatus.Active && includeArchived))
                        fallback = obj;

                // A default wins even when it is archived, because IsDefault is checked without
                // looking at RecordStatus. Only entries before the first default can become the
                // fallback.
                if (obj.IsDefault)
                {
                    return obj;
                }
            }

            return fallback;
        }

        /// <summary>
        /// Resets the default.
        /// </summary>
        /// <param name="listItem">The list item.</param>
        public bool ResetDefault(IListItem listItem)
        {
            // Types that allow several defaults are never reset. Neither is an item that is not
            // itself the default.
            if (ListItemHelper.CanHaveMultipleDefaults(listItem))
            {
                return false;
            }

            if (!listItem.IsDefault)
            {
                return false;
            }

            bool anyResets = false;

            var systemTypeAreRequired = ListItemHelper.IsSystemTypeRequired(listItem.RecordType);
            var canHaveDefaultAcrossSystemType = ListItemHelper.CanHaveDefaultAcrossSystemType(listItem.RecordType);

            foreach (var item in Items)
            {
                if (item.RecordType != listItem.RecordType) continue;
                if (item.Id == listItem.Id) continue;
                if (!item.IsDefault) continue;

                // Other defaults are kept only when they have a different system type, and only if
                // the type both requires a system type and allows one default per system type. In
                // every other case, all other defaults of the type are cleared.
                if (canHaveDefaultAcrossSystemType && systemTypeAreRequired)
                {
                    if (item.SystemType != listItem.SystemType) continue;
                }

                // The flag is cleared only on the item held in memory. Nothing is committed here.
                item.IsDefault = false;
                anyResets = true;
            }
            // Returns true when at least one other item lost its default flag.
            return anyResets;
        }

        /// <summary>
        /// Gets the title names.
        /// </summary>
        /// <value>The title names.</value>
        public ICollection<string> GetTitleNames()
        {
            var titles = new System.Collections.ObjectModel.Collection<string>();
            foreach (var item in Items)
            {
                if (item.RecordType != DramevioListItemRecordType.Title) continue;
                if (item.RecordStatus != RecordStatus.Active) continue;
                titles.Add(item.Name);
            }

            return titles;
        }

        /// <summary>
        /// Gets the special comment category id.
        /// </summary>
        /// <param name="commentCategoryType">Type of the comment category.</param>
        /// <returns>System.Int32.</returns>
        public int GetSpecialCommentCategoryId(CommentCategoryType commentCategoryType)
        {
            // The enum value becomes the SystemType and its member name becomes the Name of a
            // newly created category.
            return GetSpecialCategoryId(DramevioListItemRecordType.DocumentCategory, (int)commentCategoryType,
                           commentCategoryType.ToString());
        }

        /// <summary>
        /// Gets the special document category id.
        /// </summary>
        /// <param name="documentType">Type of the document.</param>
        /// <returns>System.Int32.</returns>
        public int GetSpecialDocumentCategoryId(DocumentType documentType)
        {
            return GetSpecialCategoryId(DramevioListItemRecordType.DocumentSubCategory, (int)documentType,
                           documentType.ToString());
        }

        /// <summary>
        /// Determines whether the specified list item is duplicating.
        /// </summary>
        /// <param name="listItem">The list item.</param>
        /// <returns><c>true</c> if the specified list item is duplicating; otherwise, <c>false</c>.</returns>
        public bool IsDuplicating(IListItem listItem)
        {
            foreach (var item in Items)
            {
                if (item.RecordType != listItem.RecordType) continue;
                if (item.Id == listItem.Id) continue;
                // A duplicate is another item of the same record type whose name is equal ignoring
                // case under the current culture. Items with the same Id are skipped, so an item
                // never conflicts with itself.
                if (string.Equals(item.Name, listItem.Name, System.StringComparison.CurrentCultureIgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Bulks the Insert.
        /// </summary>
        /// <param name="createdUserId">The created user identifier.</param>
        /// <param name="statusNames">The status names.</param>
        /// <param name="recordType">Type of the record.</param>
        public bool BulkInsert(int createdUserId, IEnumerable<string> statusNames, DramevioListItemRecordType recordType)
        {
            // The names are sent to the DAO as one comma-separated string.
            return _dao.BulkInsert(createdUserId, ListHelper.ConvertStringListToCommaString(statusNames), (int)recordType);
        }

        /// <summary>
        /// Loads and adds single item.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IListItem.</returns>
        public IListItem LoadAndAddSingleItem(int id)
        {
            // The cached item is reused when present. Otherwise the single record is loaded and
            // added, so later lookups find it.
            var listItem = ItemById(id);
            if (listItem != null)
            {
                return listItem;
            }

            listItem = SelectFirst(id);
            if (listItem != null)
            {
                AddItem(listItem);
            }

            return listItem;
        }

        /// <summary>
        /// Checks whether the specified list item has any other active defaults.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="includeSystemType">if set to <c>true</c> [include system type].</param>
        public bool HasAnyOtherDefaults(IListItem item, bool includeSystemType)
        {
            var items =
                    Items.Where(obj => obj.RecordType == item.RecordType &&
                                       obj.Id != item.Id &&
                                       (!includeSystemType || item.SystemType == obj.SystemType) &&
                                       obj.IsDefault).ToList();

            return items.Count > 0;
        }

        /// <summary>
        /// Syncs the display order.
        /// </summary>
        /// <param name="recordType">Type of the record.</param>
        /// <returns>System.Int32.</returns>
        public int SyncDisplayOrder(DramevioListItemRecordType recordType)
        {
            // DisplayOrder values are renumbered 1, 2, 3 and so on, keeping the current relative
            // order. For example, orders 2, 5, 5 become 1, 2, 3, and each changed item is
            // committed on its own.
            var items =
                    Items.Where(obj => obj.RecordType == recordType).OrderBy(obj => obj.DisplayOrder).ToList();

            var index = 1;
            var counter = 0;

            foreach (var item in items)
            {
                // Only items whose order actually changes are written back, so a list that is
                // already in sequence commits nothing.
                if (item.DisplayOrder != index)
                {
                    item.DisplayOrder = index;
                    CreateWorkSpaceForModification(item).Commit();
                }
                index++;
                counter++;
            }

            // Returns the number of items of the type, not the number that were changed.
            return counter;
        }

        /// <summary>
        /// Gets the bulk assignment statistics.
        /// </summary>
        /// <param name="recordIdList">The identifier list.</param>
        /// <param name="tableId">The table of the record</param>
        /// <param name="isTransient">if set to <c>true</c> [is transient].</param>
        /// <returns>IListItem.</returns>
        public ICollection<IListItem> GetBulkAssignmentStatistics(IEnumerable<int> recordIdList, DramevioTableId tableId, bool isTransient = true)
        {
            // The record ids are sent to the DAO as one comma-separated string.
            return RunToListAdaptor(() => _dao.GetBulkAssignmentStatistics(ListHelper.ConvertIntListToCommaString(recordIdList), (int)tableId), isTransient);
        }

        #region Default Status properties

        /// <summary>
        /// Gets the default status identifier.
        /// </summary>
        /// <value>The default status identifier.</value>
        public int? DefaultAppliedStatusId
        {
            get
            {
                // The default applied status is the active default ApplicationStatus with
                // SystemType 1.
                var item = GetDefaultActiveForType(DramevioListItemRecordType.ApplicationStatus, true);
                return item?.Id;
            }
        }

        /// <summary>
        /// Gets the default shortlist status identifier.
        /// </summary>
        /// <value>The default shortlist status identifier.</value>
        public int? DefaultShortlistStatusId
        {
            get
            {
                var item = GetDefaultActiveForType(DramevioListItemRecordType.ShortlistStatus, true);
                return item?.Id;
            }
        }

        /// <summary>
        /// Gets the default submitted status identifier.
        /// </summary>
        /// <value>The default submitted status identifier.</value>
        public int? DefaultSubmittedStatusId
        {
            get
            {
                var item = GetDefaultActiveForType(DramevioListItemRecordType.SubmissionStatus, true);
                return item?.Id;
            }
        }

        /// <summary>
        /// Gets the default interview status identifier.
        /// </summary>
        /// <value>The default interview status identifier.</value>
        public int? DefaultInterviewStatusId
        {
            get
            {
                var item = GetDefaultActiveForType(DramevioListItemRecordType.InterviewStatus, true);
                return item?.Id;
            }
        }

        /// <summary>
        /// Gets the default job offer status identifier.
        /// </summary>
        /// <value>The default job offer status identifier.</value>
        public int? DefaultJobOfferStatusId
        {
            get
            {
                var item = GetDefaultActiveForType(DramevioListItemRecordType.JobOfferStatus, true);
                return item?.Id;
            }
        }

        /// <summary>
        /// Gets the default pre placement status identifier.
        /// </summary>
        /// <value>The default pre placement status identifier.</value>
        public int? DefaultPrePlacementStatusId
        {
            get
            {
                var item = GetDefaultActiveForType(DramevioListItemRecordType.PrePlacementStatus, true);
                return item?.Id;
            }
        }

        /// <summary>
        /// Gets the default marketed status identifier.
        /// </summary>
        /// <value>The default marketed status identifier.</value>
        public int? DefaultMarketedStatusId
        {
            get
            {
                var item = GetDefaultActiveForType(DramevioListItemRecordType.MarketedStatus, true);
                return item?.Id;
            }
        }

        /// <summary>
        /// Gets the all submission level status items.
        /// </summary>
        /// <value>The all submission level status items.</value>
        public List<IListItem> AllSubmissionLevelStatusItems
        {
            get
            {
                var list = new List<IListItem>();

                foreach (var item in Items)
                {
                    // Non-active application statuses are included. Pre-placement and marketed
                    // statuses are not.
                    if (
                        item.RecordType == DramevioListItemRecordType.ApplicationStatus ||
                        item.RecordType == DramevioListItemRecordType.ApplicationNonActiveStatus ||
                        item.RecordType == DramevioListItemRecordType.ShortlistStatus ||
                        item.RecordType == DramevioListItemRecordType.SubmissionStatus ||
                        item.RecordType == DramevioListItemRecordType.InterviewStatus ||
                        item.RecordType == DramevioListItemRecordType.JobOfferStatus
                    )
                        list.Add(item);
                }

                return list;
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Gets the data validator.
        /// </summary>
        /// <returns>IBaseDataValidator&lt;IListItem&gt;.</returns>
        protected override IBaseDataValidator<IListItem> GetDataValidator()
        {
            return new ListItemValidator(this);
        }

        protected override void RunLazyLoading()
        {
            // Without an application data manager, the items are always loaded straight from the
            // database.
            if (_applicationDataManager == null)
            {
                Select();
            }
            else
            {
                UseCache();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the special category identifier.
        /// </summary>
        /// <param name="recordType">Type of the record.</param>
        /// <param name="systemType">Type of the system.</param>
        /// <param name="systemTypeName">Name of the system type.</param>
        /// <returns>System.Int32.</returns>
        private int GetSpecialCategoryId(DramevioListItemRecordType recordType, int systemType, string systemTypeName)
        {
            // The first lookup uses the items already held. If nothing is found, a fresh Select
            // reloads them before the category is created, so an existing row is not inserted
            // twice.
            var listItem = GetDefaultOrFirstForTypeAndSystemType(recordType, systemType);
            if (listItem == null)
            {
                Select();
                listItem = GetDefaultOrFirstForTypeAndSystemType(recordType, systemType);
            }

            if (listItem != null)
            {
                return listItem.Id;
            }

            // A missing special category is created as the default, named after the enum member.
            listItem = new ListItem
                           {
                               IsDefault = true,
                               RecordType = recordType,
                               SystemType = systemType,
                               Name = systemTypeName
                           };

            var workspace = CreateWorkSpaceForInsert(listItem);
            // A failed commit is only logged. The Id of the uncommitted item is still returned.
            if (!workspace.Commit())
            {
                Ixledor.Common.Lib.Infrastructure.Logging.Log.Exception(string.Format("Could not create the ListItem with RecordType={0}, SystemType={1}, Name={2}", recordType, systemType, systemTypeName));
            }

            return workspace.Item.Id;
        }

        private void UseCache()
        {
            // The cache file is used only when the manager reports it available and it
            // deserialises to a non-null list. Otherwise the data is loaded from the database.
            if (_applicationDataManager?.IsCacheAvailable(DramevioTableId.ListItem) == true)
            {
                var data2 = _applicationDataManager.DeserialiseItemsFromFile<ListItem>(DramevioTableId.ListItem);
                if (data2 != null)
                {
                    AddItems(data2);
                    return;
                }
            }

            Select();

            // Items are cloned before serialising, so the cache file is written from copies of the
            // loaded items.
            var list = (from item in Items
                        select ((ListItem)item).Clone<ListItem>(true, false)).ToList();

            _applicationDataManager?.SerialiseItemsToFile(list, DramevioTableId.ListItem);
        }

        #endregion
    }
}
