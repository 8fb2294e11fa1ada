using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Managers;

using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using BusinessObjects = Ixledor.Dramevio.BusinessObjects;
using DataAccessObjects = Ixledor.Dramevio.DataAccessObjects;
using Validators = Ixledor.Dramevio.Validators;
using Adaptors = Ixledor.Dramevio.Adaptors;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Manages the caching, validating and saving of 
    /// IKeyword objects.
    /// </summary>
    public class KeywordManager : BaseBusinessObjectManager<IKeyword, BusinessObjects.Keyword, IKeywordSelectDto, IKeywordDto>, IKeywordManager
    {

        #region Private Fields

        private readonly IKeywordDao _dao;
        private readonly bool _useLazyLoading;
        private readonly IApplicationDataManager _applicationDataManager;

        // Cache last duplicate check to avoid redundant DB queries.
        private string _lastDupName;
        private int _lastDupId;
        private bool _lastDupResult;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs the manager with application data args.
        /// The application data manager is stored so that caching can occur between applications.
        /// </summary>
        /// <param name="applicationDataManager"></param>
        /// <param name="useLazyLoading"></param>
        public KeywordManager(IApplicationDataManager applicationDataManager, bool useLazyLoading = true)
            : this(new DataAccessObjects.KeywordDao(), new Adaptors.KeywordAdaptor())
        {
            // Lazy loading is only turned off by this constructor. The other constructors leave
            // the field false, so RunLazyLoading does nothing for them.
            _useLazyLoading = useLazyLoading;
            _applicationDataManager = applicationDataManager;
        }

        /// <summary>
        /// Constructs a new KeywordManager class.
        /// </summary>
        /// <param name="dataProxy">IDataProxy object.</param>
        /// <param name="managerOptionMode">Init mode</param>
        public KeywordManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new DataAccessObjects.KeywordDao(dataProxy), new Adaptors.KeywordAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// Constructs a new KeywordManager class.
        /// </summary>
        /// <param name="userProxy">IUserProxy object.</param>
        /// <param name="dataProxy">IDataProxy object.</param>
        /// <param name="managerOptionMode">Init mode</param>
        public KeywordManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new DataAccessObjects.KeywordDao(dataProxy), new Adaptors.KeywordAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Constructs a new KeywordManager class.
        /// </summary>
        /// <param name="dao">IKeywordDao object.</param>
        /// <param name="adaptor">IKeywordAdaptor object.</param>
        /// <param name="managerOptionMode">Init mode</param>
        /// <param name="userProxy"></param>
        public KeywordManager(IKeywordDao dao, ICommonWorkspaceAdaptor<IKeyword, IKeywordSelectDto, IKeywordDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // This is the table number the base manager uses for keywords. It must stay in step
            // with the database.
            TableId = (int)DramevioTableId.Keyword;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a <see cref="IKeyword"/> from the database.
        /// </summary>
        public IKeyword SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Returns a list of <see cref="IKeyword"/> from the database.
        /// </summary>
        /// <param name="keywordCategoryId"></param>
        /// <param name="associatedTableId"></param>
        /// <param name="includeAssigned"></param>
        /// <param name="startRowNumber"></param>
        /// <param name="endRowNumber"></param>
        /// <param name="keywordCategoryIds"></param>
        /// <param name="sortColumn"></param>
        /// <param name="sortOrder"></param>
        /// <param name="filterName"></param>
        /// <param name="createdOnDate"></param>
        /// <returns></returns>
        public ICollection<IKeyword> Select(int? keywordCategoryId = null, DramevioTableId? associatedTableId = null, bool includeAssigned = false, int? startRowNumber = null, int? endRowNumber = null, string keywordCategoryIds = null, int? sortColumn = null, SortOrder sortOrder = SortOrder.Ascending, string filterName = null, DateTime? createdOnDate = null)
        {
            // The DAO takes the table id as a nullable int, so a missing table id is passed as
            // null rather than cast. The results are then sorted by name after paging, so the sort
            // column only affects which rows fall inside the page.
            return RunToListAdaptor(() => _dao.Select(
                keywordCategoryId,
                associatedTableId.HasValue ? (int?)associatedTableId : null,
                includeAssigned,
                startRowNumber,
                endRowNumber,
                keywordCategoryIds: keywordCategoryIds,
                sortColumn: sortColumn,
                sortOrder: (int)sortOrder,
                filterName: filterName,
                createdOnDate: createdOnDate).OrderBy(x => x.Name).ToList(), false);
        }

        /// <summary>
        /// Finds all items that belong to the given category
        /// </summary>
        /// <param name="categoryId"></param>
        /// <returns></returns>
        public ICollection<IKeyword> ItemByCategoryId(int categoryId)
        {
            Collection<IKeyword> keywords = new Collection<IKeyword>();
            foreach (IKeyword keyword in Items)
            {
                if (keyword.KeywordCategoryId == categoryId)
                    keywords.Add(keyword);
            }
            return keywords;
        }

        /// <summary>
		/// Returns true if the supplied workspace contains a database duplicate,
		/// false otherwise.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public bool CheckForDuplicates(IKeyword item)
        {
            // A null item or an empty name is never a duplicate and leaves the cached name and
            // result unchanged.
            if (string.IsNullOrEmpty(item?.Name))
                return false;

            // The name is trimmed so that names differing only by outer spaces share one cached
            // result and one database lookup.
            string trimmedName = item.Name.Trim();

            // Return cached result for consecutive checks on the same name and Id.
            if (_lastDupName == trimmedName && _lastDupId == item.Id)
                return _lastDupResult;

            // The name and Id are stored before the query runs, so the next call with the same
            // trimmed name and Id returns the stored result without going to the database.
            // OnCreateWorkspace clears this name so that the next check queries again.
            _lastDupName = trimmedName;
            _lastDupId = item.Id;

            ICollection<IKeyword> objs = RunToListAdaptor(() => _dao.Select(name: trimmedName), true);

            // A name match counts as a duplicate for a negative Id, or for a positive Id when the
            // first match is a different keyword. An Id of zero is never reported as a duplicate.
            // Only the first row returned is compared, so a second match with another Id is not
            // looked at.
            _lastDupResult = objs != null && objs.Count > 0 &&
                (item.Id < 0 || (item.Id > 0 && objs.First().Id != item.Id));

            return _lastDupResult;
        }

        /// <summary>
        /// Returns a <see cref="IKeyword"/> object from the cache
        /// based on its name.
        /// </summary>
        /// <param name="name">The name of the object to search for.</param>
        /// <returns></returns>
        public IKeyword ItemByName(string name)
        {
            //Loops through all objects to find the first one that matches
            //based on its name.
            foreach (IKeyword x in Items)
            {
                // Matching ignores case under the current culture, so the result can depend on the
                // culture of the thread. The first match in the cache is returned.
                if (string.Equals(x.Name, name, StringComparison.CurrentCultureIgnoreCase))
                    return x;
            }
            return null;
        }

        /// <summary>
        /// Inserts a list of keywords assigned to a areatableIdList into the database
        /// </summary>
        /// <param name="createdUserId"></param>
        /// <param name="keywordNames"></param>
        /// <param name="areaTableIds"></param>
        /// <returns></returns>
        public bool BulkInsert(int createdUserId, IEnumerable<string> keywordNames, IEnumerable<DramevioTableId> areaTableIds)
        {
            List<int> areaTableIdList = new List<int>();
            // Each table id is converted to its integer value so the list can be passed to the DAO
            // as one comma-separated string.
            foreach (DramevioTableId x in areaTableIds.ToList())
            {
                areaTableIdList.Add((int)x);
            }
            // Both lists reach the database as comma-separated strings. A keyword name that
            // contains a comma would therefore be split into more than one name.
            return _dao.BulkInsert(createdUserId, ListHelper.ConvertStringListToCommaString(keywordNames), ListHelper.ConvertIntListToCommaString(areaTableIdList));
        }

        /// <summary>
        /// Determines if any Keywords exist that are
        /// associated with the KeywordCategoryId
        /// </summary>
        /// <param name="categoryId"></param>
        /// <returns></returns>
        public bool HasAnyKeywordsForCategoryId(int categoryId)
        {
            // Only the cached items are checked, so keywords not yet loaded are not counted.
            return Items.Any(keyword => keyword.KeywordCategoryId == categoryId);
        }

        public ICollection<IKeyword> SelectForRecord(DramevioTableId tableId)
        {
            return RunToListAdaptor(() => _dao.SelectForRecord((int)tableId), false);
        }

        /// <summary>
        /// Returns the number of records that the keyword has been assigned to,
        /// within the recordIds provided.
        /// </summary>
        /// <param name="recordIdList"></param>
        /// <param name="keywordId"></param>
        /// <param name="tableId"></param>
        /// <returns></returns>
        public int GetCountOfRecordsWithKeywordAssignedById(IEnumerable<int> recordIdList, int keywordId, DramevioTableId tableId)
        {
            // The record ids are sent as one comma-separated string. An empty list becomes
            // whatever the helper returns for no items.
            return _dao.GetCountOfRecordsWithKeywordAssignedById(ListHelper.ConvertIntListToCommaString(recordIdList),
                keywordId, (int)tableId);
        }

        public bool BulkAssignSingleKeyword(List<int> recordIdList, int userId, DramevioTableId tableId, int keywordId, DateTime? obtainedDate, double strength, bool isUpdatingStrength, bool isUpdatingStartDate, bool isAssigning)
        {
            // The three flags are passed to the DAO without change, which decides whether strength
            // and start date are updated and whether the keyword is assigned or removed.
            return _dao.BulkAssignSingleKeyword(ListHelper.ConvertIntListToCommaString(recordIdList),
                userId, (int)tableId, keywordId, obtainedDate, strength, isUpdatingStrength, isUpdatingStartDate, isAssigning);
        }

        /// <summary>
        /// Assigns the supplied categories to their correct keywords.
        /// </summary>
        /// <param name="categories"></param>
        public void AssignCategories(IList<IKeywordCategory> categories)
        {
            // The cache is filled first, because otherwise no keyword would get a category.
            if (!IsLoaded)
                Select();
            //Loops through all keywords in the cache matching KeywordCategoryId
            //to the Id of the categories.
            foreach (IKeyword keyword in Items)
            {
                // Keywords without a category are skipped. For the rest, the first category with a
                // matching Id wins and the search stops there.
                if (null != keyword.KeywordCategoryId)
                {
                    foreach (IKeywordCategory category in categories)
                    {
                        if (category.Id == keyword.KeywordCategoryId)
                        {
                            keyword.Category = category;
                            break;
                        }
                    }
                }
            }
        }
        public ICollection<IKeyword> SelectKeywordsMostAssignedByUser(int userId, DramevioTableId tableId, int maxKeywords = 20)
        {
            // At most maxKeywords rows are requested, 20 by default.
            return RunToListAdaptor(() => _dao.SelectKeywordsMostAssignedByUser(userId, (int)tableId, maxKeywords), true);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Creates a keyword validator.
        /// </summary>
        /// <returns></returns>
        protected override IBaseDataValidator<IKeyword> GetDataValidator()
        {
            return new Validators.KeywordValidator(this);
        }

        protected override void RunLazyLoading()
        {
            //Uses the function below to fill the cache if lazy loading is enabled.
            if (_useLazyLoading)
                UseCache();
        }

        #endregion

        #region Private Methods

        private void UseCache()
        {
            // Without an application data manager there is no shared cache, so every lazy load
            // goes to the database.
            if (_applicationDataManager == null)
            {
                Select();
            }
            //Check if the cache is already filled, otherwise reads the cache.
            else if (_applicationDataManager.IsCacheAvailable(DramevioTableId.Keywords))
            {
                // The file cache is cast to IKeyword and sorted by name so the items are added in
                // the same order that Select returns.
                IEnumerable<IKeyword> keywords = _applicationDataManager.DeserialiseItemsFromFile<BusinessObjects.Keyword>(
                    DramevioTableId.Keywords).Cast<IKeyword>().OrderBy(x => x.Name);
                AddItems(keywords);
            }
            else
            {
                //Fills the cache and serialises the changes to the cache.
                Select();
                // This writes the freshly selected items to file, so the next manager sharing this
                // application data manager reads the file instead of the database.
                _applicationDataManager.SerialiseItemsToFile(Items, DramevioTableId.Keywords);
            }
        }

        // Invalidate the duplicate-check cache when the workspace is (re)created.
        protected override void OnCreateWorkspace(IWorkspace<IKeyword> workSpace)
        {
            _lastDupName = null;
        }

        #endregion
    }
}
