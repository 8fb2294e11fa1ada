/*
 * Manages keyword categories, which form a tree through ParentKeywordCategoryId, on top of the
 * generic business-object manager. Selecting from the database orders categories by name and then
 * links each category's ParentCategory object. The tree helpers walk the in-memory Items upward by
 * parent id, or downward by searching for children. When the manager is built with an application
 * data manager, lazy loading reads categories from a file cache if one is available, and otherwise
 * selects from the database and writes that cache, logging which path it took.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using System.Linq;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class KeywordCategoryManager : BaseBusinessObjectManager<IKeywordCategory, KeywordCategory, IKeywordCategorySelectDto, IKeywordCategoryDto>, 
        IKeywordCategoryManager
    {
        private readonly IKeywordCategoryDao _dao;
        /// <summary>
        /// Set only by the constructor taking an application data manager; other constructors leave
        /// it null, which makes lazy loading select from the database.
        /// </summary>
        private readonly IApplicationDataManager _applicationDataManager;

        /// <summary>
        /// Only with Named access to avoid ambiguity between other constructors.
        /// </summary>
        /// <param name="applicationDataManager">Object containing application wide resources.</param>
        public KeywordCategoryManager(IApplicationDataManager applicationDataManager) : this(new KeywordCategoryDao(), new KeywordCategoryAdaptor())
        {
            _applicationDataManager = applicationDataManager;
        }
        public KeywordCategoryManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new KeywordCategoryDao(dataProxy), new KeywordCategoryAdaptor(),managerOptionMode)
        {
        }
        public KeywordCategoryManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new KeywordCategoryDao(dataProxy), new KeywordCategoryAdaptor(), managerOptionMode, userProxy)
        {
        }
        /// <summary>
        /// All other constructors chain here, so _dao and TableId are set however the manager is
        /// built.
        /// </summary>
        public KeywordCategoryManager(IKeywordCategoryDao dao, ICommonWorkspaceAdaptor<IKeywordCategory, IKeywordCategorySelectDto, IKeywordCategoryDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null):base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            TableId = (int)DramevioTableId.KeywordCategory;
        }

        public ICollection<IKeywordCategory> Select()
        {
             ICollection<IKeywordCategory> result = RunToListAdaptor(() =>
            {
                // Rows are sorted by Name before the adaptor converts them.
                return _dao.Select().OrderBy(obj => obj.Name).ToList();
            });
            // Parent links are assigned over all Items, not just over the returned list.
            AssignAllCategories();
            return result;
        }


        public ICollection<IKeywordCategory> GetCategoryBranch(IKeywordCategory category)
        {
            // The branch starts with the category itself, followed by its descendants depth-first,
            // each child followed by its own children. A with children B and C, where B has child
            // D, gives [A, B, D, C] when B precedes C in Items. A null category gives a list
            // holding only null.
            var items = new List<IKeywordCategory>() { category };
            FillChildCategories(items, category);
            return items;
        }

        /// <summary>
        /// Get parents of the specified keyword category, in a top-down order
        /// </summary>
        /// <param name="category">keyword category to find parents for</param>
        /// <returns>top-down list of parents</returns>
        public IList<IKeywordCategory> GetCategoryParents(IKeywordCategory category)
        {
            var branch = new List<IKeywordCategory>();

            // Walks up one parent at a time and inserts each at the front, so the root comes
            // first: for C under B under A the result is [A, B]. The category itself is left out,
            // and the walk stops at a parent that is not found.
            while (category  != null && category.ParentKeywordCategoryId.HasValue)
            {
                category = ItemById(category.ParentKeywordCategoryId.Value);
                if (category != null)
                {
                    branch.Insert(0, category);
                }
            }
            return branch;
        }


        /// <summary>
        /// Assign the parent object to each category, for breadcrumb navigation
        /// </summary>
        public void BuildAllCategoryBreadCrumbs()
        {
            foreach (var category in Items)
            {
                // A null parent id clears ParentCategory without a lookup; otherwise the category
                // found by that id is assigned.
                if (category.ParentKeywordCategoryId == null)
                {
                    category.ParentCategory = null;
                }
                else
                {
                    var parentCategory = ItemById(category.ParentKeywordCategoryId);
                    category.ParentCategory = parentCategory;
                }
            }
        }

        public string GetRootCategoryName(IKeywordCategory category)
        {
            // The category must be non-null, since its Name is read first. The walk keeps the name
            // of the highest ancestor that has a non-empty name, so C under B under A gives A's
            // name, and a category with no parent gives its own name.
            string result = category.Name;
            while (category != null && category.ParentKeywordCategoryId.HasValue)
            {
                category = ItemById(category.ParentKeywordCategoryId.Value);
                if (category != null && !category.Name.IsNullOrEmpty())
                {
                    result = category.Name;
                }
            }
            return result;
        }
        public bool CheckForDuplicates(IKeywordCategory keywordCategory)
        {
            // A null or empty name is never a duplicate.
            if (string.IsNullOrEmpty(keywordCategory.Name))
            {
                return false;
            }
            // The given name is trimmed but stored names are not. The category's own Id is skipped
            // so that a record does not match itself: with {Id 4, "Props"} loaded, {Id 9, " props
            // "} is a duplicate and {Id 4, "Props"} is not. Names are compared across all
            // categories, whatever their parent.
            string name = keywordCategory.Name.Trim();
            foreach (var category in Items)
            {
                if (category.Id != keywordCategory.Id)
                {
                    if (string.Equals(category.Name, name, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Assign the other category objects to each category based upon the parent category id
        /// </summary>
        public void AssignAllCategories()
        {
            foreach (var category in Items)
            {
                // Unlike BuildAllCategoryBreadCrumbs, this passes the nullable parent id straight
                // to ItemById, including null.
                category.ParentCategory = ItemById(category.ParentKeywordCategoryId);
            }

        }

        private void FillChildCategories(List<IKeywordCategory> items, IKeywordCategory category)
        {
            if (category == null)
            {
                return;
            }

            // All Items are scanned for each visited category, and the method recurses into each
            // child found.
            foreach (var searchCategory in Items)
            {
                if (searchCategory.ParentKeywordCategoryId == category.Id)
                {
                    items.Add(searchCategory);
                    FillChildCategories(items, searchCategory);
                }
            }
        }

        protected override IBaseDataValidator<IKeywordCategory> GetDataValidator()
        {
            return new KeywordCategoryValidator(this);
        }

        protected override void RunLazyLoading()
        {
            // Without an application data manager, Select loads from the database and links
            // parents; its returned list is not used here.
            if (_applicationDataManager == null)
            {
                Log.Info("KeywordCategory cache is not available! (no ApplicationDataManager)");
                Select();
                return;
            }
            Log.Info("KeywordCategory is able to load from cache if available.");
            UseCache();
        }

        private void UseCache()
        {
            // A usable cache is read back and added to Items without a database call.
            if (_applicationDataManager.IsCacheAvailable(DramevioTableId.KeywordCategory))
            {
                Log.Info("KeywordCategory cache is available and up-to-date.");
                AddItems(_applicationDataManager.DeserialiseItemsFromFile<KeywordCategory>(DramevioTableId.KeywordCategory).ToList());
                return;
            }
            Log.Info("KeywordCategory cache does not exist or is out of date. Selecting from database.");
            // Otherwise the categories are selected from the database, and clones of the loaded
            // Items are written to the cache for later loads to read.
            Select();
            var itemsToBeSerialized = Items.Select(item => ((KeywordCategory)item).Clone(true, false)).ToList();
            Log.Info("Caching KeywordCategory data to disk.");
            _applicationDataManager.SerialiseItemsToFile(itemsToBeSerialized, DramevioTableId.KeywordCategory);

        }
    }
}
