using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// class RecordTableAssociationManager
    /// </summary>
    public class RecordTableAssociationManager : BaseBusinessObjectManager<IRecordTableAssociation, RecordTableAssociation, IRecordTableAssociationSelectDto, IRecordTableAssociationDto>, IRecordTableAssociationManager
    {
        #region Dependencies or Properties

        /// <summary>
        /// Kept as the derived DAO type so the table and record specific queries and BulkInsert can
        /// be called without casting at each use.
        /// </summary>
        private readonly IRecordTableAssociationDao _dao;
        private readonly IApplicationDataManager _applicationDataManager;
        /// <summary>
        /// Records which table ids have been loaded through SelectByTableId. Null means a full
        /// Select has run, and every table then counts as loaded.
        /// </summary>
        private List<DramevioTableId> _selectedTableIdList = new List<DramevioTableId>();

        #endregion

        #region Constructors / Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordTableAssociationManager" /> class.
        /// </summary>
        /// <param name="applicationDataManager">The application data manager.</param>
        /// <datecreated>2018-08-07</datecreated>
        public RecordTableAssociationManager(IApplicationDataManager applicationDataManager = null)
            : this(new RecordTableAssociationDao(), new RecordTableAssociationAdaptor(), ManagerOptionMode.SelectOnly)
        {
            // The chained constructor passes a new RecordTableAssociationDao, so this cast matches
            // the object handed to the base.
            _dao = (IRecordTableAssociationDao)base.Dao;
            // When this is null, lazy loading always goes to the DAO. When it is set, the file
            // cache may be read instead.
            _applicationDataManager = applicationDataManager;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordTableAssociationManager" /> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        /// <param name="managerOptionMode">The manager option mode.</param>
        /// <datecreated>2018-08-07</datecreated> 
        public RecordTableAssociationManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new RecordTableAssociationDao(dataProxy), new RecordTableAssociationAdaptor(), managerOptionMode)
        {
            _dao = (IRecordTableAssociationDao)base.Dao;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordTableAssociationManager" /> class.
        /// </summary>
        /// <param name="userProxy">User proxy.</param>
        /// <param name="dataProxy">The data proxy.</param>
        /// <param name="managerOptionMode">The manager option mode.</param>
        /// <datecreated>2018-08-07</datecreated> 
        public RecordTableAssociationManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new RecordTableAssociationDao(dataProxy), new RecordTableAssociationAdaptor(), managerOptionMode, userProxy)
        {
            _dao = (IRecordTableAssociationDao)base.Dao;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordTableAssociationManager" /> class.
        /// </summary>
        /// <param name="dao">The data access object to run the queries.</param>
        /// <param name="adaptor">The actual adaptor only required when the manager is constructed with a Select only mode.</param>
        /// <param name="managerOptionMode">The options mode.</param>
        /// <param name="userProxy">The user proxy containing users associated with CRUD opertions.</param>
        /// <datecreated>2018-08-07</datecreated> 
        public RecordTableAssociationManager(IRecordTableAssociationDao dao, ICommonWorkspaceAdaptor<IRecordTableAssociation, IRecordTableAssociationSelectDto, IRecordTableAssociationDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
        }

        #endregion

        /// <summary>
        /// Select all RecordTableAssociation items.
        /// </summary>
        /// <returns></returns>
        /// <datecreated>2018-08-07</datecreated> 
        public ICollection<IRecordTableAssociation> Select()
        {
            // After a full load, per-table tracking is no longer needed. Null makes
            // HasLoadedByTableId return true for any table, and the null-conditional Add in
            // SelectByTableId stops recording.
            _selectedTableIdList = null;

            // Loads without merging, so the result of this call replaces what was held before.
            return RunToListAdaptor(() => _dao.Select(), false); //Do not merge the new items because delete items removed from the call statement above may still be present in the data base.
        }

        /// <summary>
        /// Select all RecordTableAssociation items by table id.
        /// </summary>
        /// <param name="tableId">The table id.</param>
        /// <returns></returns>
        /// <datecreated>2018-08-07</datecreated> 
        public ICollection<IRecordTableAssociation> SelectByTableId(DramevioTableId tableId)
        {
            // Does nothing once a full Select has set the list to null. Selecting the same table
            // twice adds a duplicate entry, which Contains tolerates.
            _selectedTableIdList?.Add(tableId);

            // Merges into the items already held, so loading several tables one after another
            // builds up the combined set.
            return RunToListAdaptorWithMerge(() => _dao.Select(tableId: (int)tableId), true);
        }

        /// <summary>
        /// Select all RecordTableAssociation items by table id and record id.
        /// </summary>
        /// <param name="tableId">The table id.</param>
        /// <param name="recordId">The record id.</param>
        /// <returns>Found collection or a new empty one is none found.</returns>
        /// <date>2023-02-08</date>
        public ICollection<IRecordTableAssociation> SelectByTableAndRecordId(DramevioTableId tableId, int recordId)
        {
            return RunToListAdaptorWithMerge(() => _dao.Select((int)tableId, recordId), true);
        }

        /// <summary>
        /// Select from inner items collection.
        /// </summary>
        /// <param name="associatedTableId">The associated table id.</param>
        /// <returns>Found collection or a new empty one is none found.</returns>
        /// <datecreated>2018-08-07</datecreated> 
        public ICollection<IRecordTableAssociation> ItemsByAssociatedTableId(DramevioTableId associatedTableId)
        {
            // Filters only the items already loaded and queries nothing. A table that has not been
            // loaded gives an empty list.
            return Items.Where(rta => rta.AssociatedTableId == associatedTableId).ToList();
        }

        /// <summary>
        /// Select the association items for a selected record
        /// </summary>
        /// <param name="recordId">The record id.</param>
        /// <param name="tableId">The table id.</param>
        /// <returns></returns>
        /// <datecreated>2018-08-07</datecreated> 
        public ICollection<IRecordTableAssociation> AssociationsForRecord(int recordId, DramevioTableId tableId)
        {
            // Reads from Items like the other in-memory lookups, so the result depends on what has
            // been loaded so far.
            return Items.Where(obj => obj.TableId == tableId && obj.RecordId == recordId).ToList();
        }

        /// <summary>
        /// Found whether an association record is found.
        /// </summary>
        /// <param name="recordTableId">The main record table id.</param>
        /// <param name="recordId">The main record id.</param>
        /// <param name="associatedTableId">The associated table id.</param>
        /// <param name="extendedType">Optional - specific extended type to look for.</param>
        /// <returns>True if found, otherwise false.</returns>
        public bool IsAssociatedToRecord(DramevioTableId recordTableId, int recordId, DramevioTableId associatedTableId, RecordTableAssociationExtendedType? extendedType = null)
        {
            foreach (IRecordTableAssociation item in Items)
            {
                if (item.AssociatedTableId == associatedTableId && item.TableId == recordTableId && item.RecordId == recordId)
                {
                    // A null or None filter matches any extended type. An item whose own type is
                    // None matches any filter. Only two specific types that differ are skipped, so
                    // the search moves on to the next candidate.
                    if (extendedType != null && extendedType != RecordTableAssociationExtendedType.None && item.ExtendedType != RecordTableAssociationExtendedType.None && item.ExtendedType != extendedType)
                        continue;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Update all the associations for a specific record
        /// </summary>
        /// <param name="recordTableId">The record table id.</param>
        /// <param name="recordId">The record id.</param>
        /// <param name="associatedItems">The associated items id.</param>
        /// <returns></returns>
        /// <datecreated>2018-08-07</datecreated> 
        public bool UpdateAssociationsForRecord(DramevioTableId recordTableId, int recordId, IEnumerable<IRecordTableAssociationPair> associatedItems)
        {
            // These are the existing links for the record. They are compared with the wanted set
            // in both directions so that only the differences are written.
            IRecordTableAssociation[] deleteItems = Items.Where(obj => obj.RecordId == recordId && obj.TableId == recordTableId).ToArray();
            // Materialises the input once, because it is enumerated again for each existing link
            // in the removal pass.
            var addItems = associatedItems as IRecordTableAssociationPair[] ?? associatedItems.ToArray();
            //Add the new ones that do not exist already
            foreach (IRecordTableAssociationPair associatedItem in addItems)
            {
                bool found = false;
                foreach (IRecordTableAssociation deleteItem in deleteItems)
                {
                    // A wanted pair counts as present only when both the associated table and the
                    // extended type match. With the same table but a different type, a new row is
                    // added and the old one is removed in the pass below.
                    if (deleteItem.TableId == recordTableId && deleteItem.RecordId == recordId && deleteItem.AssociatedTableId == associatedItem.TableId && deleteItem.ExtendedType == associatedItem.ExtendedType)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    // The new workspace is tracked by the manager and is written by the CommitAll
                    // below. Nothing is saved until that call.
                    IWorkspace<IRecordTableAssociation> workspace = CreateWorkSpace();
                    workspace.Item.RecordId = recordId;
                    workspace.Item.TableId = recordTableId;
                    workspace.Item.AssociatedTableId = associatedItem.TableId;
                    workspace.Item.ExtendedType = associatedItem.ExtendedType;
                }
            }

            //Remove the ones that are currently present
            foreach (IRecordTableAssociation deleteItem in deleteItems)
            {
                bool found = false;
                foreach (IRecordTableAssociationPair associatedItem in addItems)
                {
                    if (associatedItem.TableId == deleteItem.AssociatedTableId && associatedItem.ExtendedType == deleteItem.ExtendedType)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    // Existing links missing from the wanted set are queued for delete. An empty
                    // associatedItems therefore removes every link for the record.
                    CreateWorkSpaceForDelete(deleteItem);
                }
            }

            // Inserts and deletes are committed together in one call, after both passes have
            // queued their changes.
            return base.CommitAll(true);
        }

        /// <summary>
        /// Determines whether any items exist for a specified table
        /// </summary>
        /// <param name="tableId">The table id.</param>
        /// <datecreated>2018-08-07</datecreated> 
        public bool HasItemsForTableId(DramevioTableId tableId)
        {
            foreach (IRecordTableAssociation item in Items)
            {
                if (item.TableId == tableId)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Bulk inserts the specified created user identifier.
        /// </summary>
        /// <param name="createdUserId">The created user identifier.</param>
        /// <param name="tableId">The table identifier.</param>
        /// <param name="associatedTableId">The associated table identifier.</param>
        /// <param name="recordIdList">The record identifier list.</param>
        /// <returns></returns>
        /// <date created>2021-04-08</date>
        public bool BulkInsert(int createdUserId, DramevioTableId tableId, DramevioTableId associatedTableId, IEnumerable<int> recordIdList)
        {
            // Record ids are passed to the DAO as one comma-separated string. For example, ids 4,
            // 9 and 12 are sent as a single argument. This call never touches the loaded Items.
            return _dao.BulkInsert(createdUserId, (int)tableId, (int)associatedTableId, ListHelper.ConvertIntListToCommaString(recordIdList));
        }

        /// <summary>
        /// Determines whether the manager has loaded by table identifier.
        /// </summary>
        /// <param name="tableId">The table identifier.</param>
        /// <returns>
        /// True if has already loaded otherwise false
        /// </returns>
        /// <datecreated>2018-08-09</datecreated> 
        public bool HasLoadedByTableId(DramevioTableId tableId)
        {
            // Returns true for every table after a full Select, because that sets the list to
            // null.
            return _selectedTableIdList == null || _selectedTableIdList.Contains(tableId);
        }

        /// <summary>
        /// Gets the relevent data validator for this business object manager instance.
        /// </summary>
        /// <datecreated>2018-08-07</datecreated> 
        protected override IBaseDataValidator<IRecordTableAssociation> GetDataValidator()
        {
            return new RecordTableAssociationValidator(this);
        }

        /// <summary>
        /// Runs this manager select only mode and potentially bypass the slow api calls.
        /// </summary>
        /// <datecreated>2018-08-07</datecreated> 
        protected override void RunLazyLoading()
        {
            // With no application data manager, lazy loading always does a full Select.
            if (_applicationDataManager == null)
            {
                Select();
            }
            else
            {
                if (_applicationDataManager.IsCacheAvailable(DramevioTableId.RecordTableAssociation))
                {
                    // Items come from the serialised file, and Select is not called.
                    // _selectedTableIdList therefore stays non-null, so HasLoadedByTableId reports
                    // only tables selected individually.
                    AddItems(_applicationDataManager.DeserialiseItemsFromFile<RecordTableAssociation>(DramevioTableId.RecordTableAssociation));
                }
                else
                {
                    Select();
                    // The items are cloned before they are cached, so what is serialised is
                    // separate from the instances the manager keeps in Items.
                    List<RecordTableAssociation> itemsToCache = Items.Select((item) => ((RecordTableAssociation)item).Clone(true, false)).ToList();
                    _applicationDataManager.SerialiseItemsToFile(itemsToCache, DramevioTableId.RecordTableAssociation);
                }
            }
        }
    }
}
