/*
 * Combines the keyword, alias, category, relationship, record-link, table-association and
 * user-group data-link managers into keyword operations. The constructor makes sure the keyword
 * table's association rows and the categories are loaded, then hands the categories to the keyword
 * manager. Queries scan KeywordManager.Items in memory and ask the association, category or alias
 * managers about each keyword. Writes fill a workspace and commit it, either directly or inside
 * ExecuteIntoTransaction with Required scope and ReadCommitted isolation, where a false result
 * from the lambda rolls the work back. Two pieces of state persist between calls: a lazily built
 * user-group data-link manager and a per-table cache of keyword associations.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Transactions;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Comparers;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessLogic
{
    
    public class KeywordSuperManager : BaseSuperManager, IKeywordSuperManager
    {
        #region Ctror
        
        /// <summary>
        /// The base is built with three nulls, and all working state comes from the managers passed
        /// here. They are stored before the load checks below because those checks read them
        /// through the properties.
        /// </summary>
        public KeywordSuperManager(IKeywordManager keywordManager, IKeywordAliasManager keywordAliasManager,
            IKeywordCategoryManager keywordCategoryManager, IKeywordRelationshipManager keywordRelationshipManager, 
            IRecordTableAssociationManager recordTableAssociationManager,
            IUserGroupManager userGroupManager,
            IKeywordRecordLinkManager keywordRecordLinkManager)
            : base(null, null, null)
        {
            KeywordManager = keywordManager;
            KeywordAliasManager = keywordAliasManager;
            KeywordCategoryManager = keywordCategoryManager;
            KeywordRelationshipManager = keywordRelationshipManager;
            RecordTableAssociationManager = recordTableAssociationManager;
            UserGroupManager = userGroupManager;
            KeywordRecordLinkManager = keywordRecordLinkManager;
            // Loads the keyword table's association rows only when the manager holds none for that
            // table, so a manager that is already populated is not reloaded.
            if (RecordTableAssociationManager.FirstOrDefault(x => x.TableId == DramevioTableId.Keywords) == null)
            {
                RecordTableAssociationManager.SelectByTableId(DramevioTableId.Keywords);
            }
            if (!keywordCategoryManager.IsLoaded)
            {
                keywordCategoryManager.Select();
            }
            // Runs after the category load above, so it always receives a loaded category list.
            KeywordManager.AssignCategories(KeywordCategoryManager.Items);
        }

        #endregion

        #region Properties

        public IKeywordManager KeywordManager { get; }
        public IKeywordAliasManager KeywordAliasManager { get; }
        public IKeywordCategoryManager KeywordCategoryManager { get; }
        public IKeywordRelationshipManager KeywordRelationshipManager { get; }
        public IKeywordRecordLinkManager KeywordRecordLinkManager { get; }
        public IRecordTableAssociationManager RecordTableAssociationManager { get; }
        public IUserGroupManager UserGroupManager { get; }

        
        /// <summary>
        /// Backing field for the lazy property below. It stays null until first access.
        /// </summary>
        private IUserGroupDataLinkManager _userGroupDataLinkManager;

        /// <summary>
        /// Created on first access from the base class's UserProxy, DataProxy and ManagerOptionMode
        /// and loaded once with the keyword table's rows. Every later access returns the same
        /// instance without reloading.
        /// </summary>
        public IUserGroupDataLinkManager UserGroupDataLinkManager
        {
            get
            {
                if (_userGroupDataLinkManager == null)
                {
                    _userGroupDataLinkManager = new UserGroupDataLinkManager(UserProxy, DataProxy,
                        ManagerOptionMode);
                    _userGroupDataLinkManager.SelectByTableId(DramevioTableId.Keywords);
                }

                return _userGroupDataLinkManager;
            }
        }
        
        /// <summary>
        /// Keyed by associated table id. Each inner dictionary's keys are the ids of keywords
        /// linked to that table, and its values just repeat the table id.
        /// IsKeywordAssociatedToTableStatic fills it one table at a time, and the snapshot for a
        /// table is kept for the object's lifetime.
        /// </summary>
        private Dictionary<DramevioTableId, Dictionary<int, DramevioTableId>> _tableAssociationDictionary;
        #endregion

        #region Methods

        public ICollection<IKeyword> KeywordsByCategoryId(int categoryId)
        {
            return KeywordManager.ItemByCategoryId(categoryId);
        }
        
        #region Record to Table Associations

        public ICollection<IRecordTableAssociation>  GetKeywordRecordTableAssociations(int keywordId)
        {
            // keywordId must be greater than zero. Only rows already held in memory are searched,
            // and nothing is loaded here.
            Check.Argument.IsNotNegativeOrZero(keywordId, "keywordId");
            return RecordTableAssociationManager.Items.Where(k => k.RecordId == keywordId && k.TableId == DramevioTableId.Keywords).ToList();
        }
        
        /// <summary>
        /// Builds the desired association set with one new row (Id 0) per table id, created by the
        /// current user. It then hands BuildLinksWorkSpaces the current rows and the desired rows
        /// and commits everything. Each element yields one row, so a table id listed twice yields
        /// two rows.
        /// </summary>
        public  bool  UpdateKeywordRecordTableAssociations(int keywordId, IEnumerable<DramevioTableId> associatedTableIds)
        {
            Check.Argument.IsNotNegativeOrZero(keywordId, "keywordId");
            Check.Argument.IsNotNull(associatedTableIds, nameof(associatedTableIds));
            
            IList<IRecordTableAssociation> keywordRecordTableAssociations = new List<IRecordTableAssociation>();
            associatedTableIds.ForEach(at=>
            {
                keywordRecordTableAssociations.Add(new RecordTableAssociation
                {
                    Id = 0,
                    AssociatedTableId = at,
                    CreatedUserId = UserProxy.User.Id,
                    RecordId = keywordId,
                    TableId = DramevioTableId.Keywords
                });
            });
            
            // The current rows come from memory through GetKeywordRecordTableAssociations, so they
            // only reflect what the manager has loaded.
            BuildLinksWorkSpaces(RecordTableAssociationManager, GetKeywordRecordTableAssociations(keywordId), keywordRecordTableAssociations, default(RecordTableAssociationId));
            return RecordTableAssociationManager.CommitAll(true);
        }

        #endregion
        #region Keyword Relationship
        
        /// <summary>
        /// Only keyword is checked for null. parentKeyword is dereferenced inside the lambda, so
        /// callers must pass a non-null value.
        /// </summary>
        public bool AddKeywordRelationship(IKeyword keyword, IKeyword parentKeyword)
        {
            Check.Argument.IsNotNull(keyword, "keyword");

            // The insert runs inside a ReadCommitted transaction that joins any ambient one. The
            // lambda returns what Commit reports, so a failed insert rolls the transaction back.
            return ExecuteIntoTransaction(() =>
            {
                return KeywordRelationshipManager.CreateWorkSpaceForInsert(new KeywordRelationship
                {
                    Id = 0,
                    ChildKeywordId = keyword.Id,
                    ParentKeywordId = parentKeyword.Id,
                    CreatedUserId = UserProxy.User.Id
                }).Commit(true);
            }, TransactionScopeOption.Required, IsolationLevel.ReadCommitted, "AddKeywordRelationship");
        }
        
        #endregion
        #region Keyword

        /// <summary>
        /// Creating the insert workspace with null still gives an Item to fill, as the assignments
        /// below rely on. No name or category checks are made here. On a failed commit the method
        /// returns null rather than the uncommitted item.
        /// </summary>
        public IKeyword AddNewKeyword(string keywordName, int keywordCategoryId)
        {
            IWorkspace<IKeyword> workspace = KeywordManager.CreateWorkSpaceForInsert(null);
            workspace.Item.Name = keywordName;
            workspace.Item.KeywordCategoryId = keywordCategoryId;
            var committed = workspace.Commit(true);
            return committed ? workspace.Item : null;
        }

        #region Keyword Category 

        /// <summary>
        /// Saves the category and then its data-group links in one transaction. If the link step
        /// fails after the category has committed, returning false rolls back both.
        /// </summary>
        public bool Commit(IWorkspace<IKeywordCategory> category, IEnumerable<int> dataGroupIds)
        {
            return ExecuteIntoTransaction(() =>
            {
                if (!category.Commit(true))
                {
                    return false;
                }
                
                // The id is read only after the commit, and the links are keyed by that committed
                // category's id.
                int categoryId = category.Item.Id;
                if (!UserGroupDataLinkManager.SetRecordLinks(DramevioTableId.KeywordCategories, categoryId,
                    dataGroupIds))
                {
                    return false;
                }

                return true;

            }, TransactionScopeOption.Required, IsolationLevel.ReadCommitted, "Commit");
        }


        #endregion
        
        /// <summary>
        /// A null argument leaves that kind of association untouched, while an empty sequence is
        /// passed on to the manager. Only the data-group link step can make the method return
        /// false. The other manager calls run without their results being checked. AliasCount and
        /// ChildCount change only on the keyword object passed in.
        /// </summary>
        public bool SaveKeywordAssociations(
            IKeyword keyword, 
            IEnumerable<IRecordTableAssociationPair> recordTableAssociations,
            IEnumerable<string> aliases,
            IEnumerable<IKeywordRelationship> childRelationships, 
            IEnumerable<int> dataGroupIds,
            IEnumerable<int> categoryIds
            )
        {
            return ExecuteIntoTransaction(() =>
            {
                if (aliases!=null)
                {
                    KeywordAliasManager.UpdateAliasNamesForKeyword(keyword.Id, aliases);
                    // The count is taken from the supplied names; for example, three alias strings
                    // set AliasCount to 3.
                    keyword.AliasCount = aliases.Count();
                }

                if (recordTableAssociations!=null)
                {
                    RecordTableAssociationManager.UpdateAssociationsForRecord(DramevioTableId.Keywords,
                        keyword.Id, recordTableAssociations);
                }

                if (childRelationships!=null)
                {
                    KeywordRelationshipManager.SetChildKeywords(childRelationships, keyword.Id);
                    keyword.ChildCount = childRelationships.Count();
                }

                if (dataGroupIds != null)
                {
                    if (!UserGroupDataLinkManager.SetRecordLinks(DramevioTableId.Keywords,
                        keyword.Id,
                        dataGroupIds))
                    {
                        return false;
                    }
                }

                return true;
            }, TransactionScopeOption.Required, IsolationLevel.ReadCommitted, "SaveKeywordAssociations");
        }

        #endregion

        public bool IsKeywordAssociatedToTableId(int keywordId, DramevioTableId tableId)
        {
            return RecordTableAssociationManager.IsAssociatedToRecord(DramevioTableId.Keywords, keywordId, tableId);
        }

        /// <summary>
        /// Applies the table filter first. A keyword that passes it is kept when its name contains
        /// the filter text, using the current culture and ignoring case, or when one of its aliases
        /// matches. For example, "rain" keeps "Rainfall". A null or empty name keeps every keyword
        /// that passes the table filter.
        /// </summary>
        public  ICollection<IKeyword>  FilterKeywords(
            DramevioTableId?  tableId,
            string name
            )
        {
            Collection<IKeyword> returnList = new Collection<IKeyword>();
            foreach (var keyword in KeywordManager.Items)
            {
                if (tableId != null)
                {
                    if (!RecordTableAssociationManager.IsAssociatedToRecord(DramevioTableId.Keywords, keyword.Id, tableId.Value))
                    {
                        continue;
                    }
                }
                if (string.IsNullOrEmpty(name) || keyword.Name.Contains(name, StringComparison.CurrentCultureIgnoreCase))
                {
                    returnList.Add(keyword);
                    // The continue skips the alias check, so a keyword that matches by both name
                    // and alias is added only once.
                    continue;
                }

                if (KeywordAliasManager.IsAliasFilterMatched(keyword.Id, name))
                {
                    returnList.Add(keyword);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Only the ChildKeywordId of each relationship is used. Relationships whose child keyword
        /// is not loaded in KeywordManager are skipped.
        /// </summary>
        public IEnumerable<IKeyword> GetRelatedKeywordsForKeyword(int keywordId)
        {
            var relationships = KeywordRelationshipManager.GetRelationshipsForKeywordById(keywordId);
            var list = new List<IKeyword>();
            foreach (var relationship in relationships)
            {
                var childKeyword = KeywordManager.ItemById(relationship.ChildKeywordId);
                if (childKeyword != null)
                {
                    list.Add(childKeyword);
                }
            }
            return list;
        }

        /// <summary>
        /// The category test compares each keyword's own KeywordCategoryId only, so a keyword in a
        /// subcategory does not count for its parent category.
        /// </summary>
        public bool HasAnyKeywordsForTableAndCategoryId(DramevioTableId tableId, int? categoryId)
        {
            foreach (IKeyword o in KeywordManager.Items)
            {
                if (categoryId.HasValue)
                {
                    if (!IsKeywordAssociatedToCategory(o.Id, categoryId.Value))
                    {
                        continue;
                    }
                }

                // DramevioTableId.None means "any area", and a null categoryId means "any
                // category". The method returns true on the first keyword that passes both.
                if (tableId != DramevioTableId.None && !IsKeywordAssociatedToTableId(o.Id, tableId))
                {
                    continue;
                }
                return true;
            }
            return false;
        }

        public bool IsKeywordAssociatedToCategory(int keywordId, int categoryId)
        {
            var keywordItem = KeywordManager.ItemById(keywordId);
            // For an unknown id the null-conditional gives null, which never equals an int, so the
            // result is false.
            if (keywordItem?.KeywordCategoryId == categoryId)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Refuses only a re-combination with the same keyword. For example, CombinedKeywordId 7
        /// and keyword.Id 7 give false, and any other pair gives true.
        /// </summary>
        public  bool  CanCombineKeyword(IKeywordRecordLink currentKeywordLink , IKeyword keyword)
        {
            if (currentKeywordLink.CombinedKeywordId == keyword.Id)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the keyword's id, name, description and category onto the link's combined fields
        /// before committing. When asComitted is false the link manager's CommitNonSave is used;
        /// otherwise the workspace's own Commit(true) is used.
        /// </summary>
        public  bool  AssignKeywordCombination(IKeyword keyword, IWorkspace<IKeywordRecordLink> keywordLinkWorkSpace, bool asComitted = true)
        {
            keywordLinkWorkSpace.Item.CombinedKeywordId = keyword.Id;
            keywordLinkWorkSpace.Item.CombinedKeywordName = keyword.Name;
            keywordLinkWorkSpace.Item.CombinedKeywordDescription = keyword.Description;
            keywordLinkWorkSpace.Item.CombinedKeywordCategoryName = keyword.CategoryName;
            keywordLinkWorkSpace.Item.CombinedKeywordCategoryId = keyword.KeywordCategoryId;
            if (asComitted == false)
            {
                return KeywordRecordLinkManager.CommitNonSave(keywordLinkWorkSpace);
            }
            return keywordLinkWorkSpace.Commit(true);
        }


        /// <summary>
        /// Collects the categories of keywords linked to the table, together with every ancestor
        /// category, keeping each id once and sorting by name. For example, a keyword in C whose
        /// parent is B, whose parent is A, yields A, B, C.
        /// </summary>
        public ICollection<IKeywordCategory> GetCategoriesForArea(DramevioTableId tableId)
        {
            var categories = new List<IKeywordCategory>();
            foreach (var keyword in KeywordManager.Items)
            {
                if (IsKeywordAssociatedToTableId(keyword.Id, tableId))
                {
                    // The lifted comparison is false for a null id, so keywords without a
                    // category, or with an id of zero or less, are skipped.
                    if (keyword.KeywordCategoryId > 0)
                    {
                        bool exists = false;
                        foreach (IKeywordCategory cat in categories)
                        {
                            if (cat.Id == keyword.KeywordCategoryId)
                            {
                                exists = true;
                                break;
                            }
                        }
                        // When the category is already listed, the ancestor walk is skipped,
                        // because the walk ran when that category was first added.
                        if (!exists)
                        {
                            var cat = KeywordCategoryManager.ItemById(keyword.KeywordCategoryId.Value);
                            if (cat != null)
                            {
                                categories.Add(cat);
                            }
                            // The walk stops only at a missing category or at one whose parent id
                            // is null or not positive. The parent chain must therefore end.
                            while (cat != null && cat.ParentKeywordCategoryId > 0)
                            {
                                exists = false;
                                cat = KeywordCategoryManager.ItemById(cat.ParentKeywordCategoryId.Value);
                                if (cat != null)
                                {
                                    foreach (var item in categories)
                                    {
                                        if (item.Id == cat.Id)
                                        {
                                            exists = true;
                                            break;
                                        }
                                    }
                                    if (!exists)
                                    {
                                        categories.Add(cat);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Names are compared culture-invariantly and ignoring case, so the order does not
            // depend on the current culture.
            categories.Sort((x, y)=> string.Compare(x.Name, y.Name, StringComparison.InvariantCultureIgnoreCase));

            return categories;
        }

        /// <summary>
        /// Copies the keyword's identity, category and lifetime onto the new link, and a null
        /// strength is stored as 0. isCommittingToDatabase chooses between the workspace's
        /// Commit(true) and the manager's CommitNonSave. Null is returned when the chosen step
        /// fails.
        /// </summary>
        public IKeywordRecordLink AddLink(DramevioTableId tableId, int recordId, IKeyword keyword, DateTime? startDate, decimal? strength, bool isCommittingToDatabase)
        {
            var workspace = KeywordRecordLinkManager.CreateWorkSpaceForInsert(null);
            workspace.Item.TableId = tableId;
            workspace.Item.RecordId = recordId;
            workspace.Item.KeywordId = keyword.Id;
            workspace.Item.KeywordName = keyword.Name;
            workspace.Item.KeywordCategoryName = keyword.CategoryName;
            workspace.Item.KeywordCategoryId = keyword.KeywordCategoryId;
            workspace.Item.LifetimeDays = keyword.LifetimeDays;
            workspace.Item.StartDate = startDate;
            workspace.Item.Strength = strength ?? 0;
            if ((isCommittingToDatabase ? workspace.Commit(true) : KeywordRecordLinkManager.CommitNonSave(workspace)) == false)
            {
                return null;
            }
            return workspace.Item;
        }


        /// <summary>
        /// A link that exists and is not new is deleted and reported with true. The link is always
        /// removed from the manager's collection afterwards, so a new or unknown link leaves memory
        /// but returns false.
        /// </summary>
        public bool RemoveLink(int keywordLinkId)
        {
            var item = KeywordRecordLinkManager.ItemById(keywordLinkId);
            bool retValue = false;
            if ((item != null) && (item.IsNew == false))
            {
                KeywordRecordLinkManager.DeleteItemById(keywordLinkId);
                retValue = true;
            }
            KeywordRecordLinkManager.RemoveItemById(keywordLinkId);
            return retValue;
        }

        public IKeyword GetKeywordByName(string name)
        {
            return KeywordManager.ItemByName(name);
        }

        /// <summary>
        /// An exact keyword name wins over an alias. An alias is used only when no keyword has that
        /// name.
        /// </summary>
        public IKeyword GetKeywordByNameOrAlias(string name)
        {
            var keyword = GetKeywordByName(name);
            if (keyword != null)
            {
                return keyword;
            }

            var alias = KeywordAliasManager.ItemByName(name);
            if (alias != null)
            {
                return KeywordManager.ItemById(alias.KeywordId);
            }

            return null;
        }

        /// <summary>
        /// For each name this adds the keyword with that name and every keyword with an alias equal
        /// to it, ignoring case. Entries are kept unique by id. An empty result is returned as
        /// null, not as an empty list.
        /// </summary>
        public IEnumerable<IKeyword> GetKeywordsByNameOrAlias(IEnumerable<string> names)
        {
            var list = new List<IKeyword>();
            foreach (var name in names)
            {
                var keyword = KeywordManager.ItemByName(name);
                if (keyword != null 
                    && list.FirstOrDefault(o => o.Id == keyword.Id) == null)
                {
                    list.Add(keyword);
                }

                var aliases = KeywordAliasManager.Where(o => string.Equals(o.Name,name, StringComparison.CurrentCultureIgnoreCase));
                if (aliases != null)
                {
                    foreach (var alias in aliases)
                    {
                        if (list.FirstOrDefault(o => o.Id == alias.KeywordId) == null)
                        {
                            list.Add(KeywordManager.ItemById(alias.KeywordId));
                        }
                    }
                }
            }
            return list.Count > 0 ? list : null;
        }

        /// <summary>
        /// Returns true without writing when the association already exists, so repeated calls do
        /// not create duplicate rows. A new row gets the Regular extended type.
        /// </summary>
        public bool AddTableAssociation(int keywordId, DramevioTableId tableId, int createdUserId)
        {
            if (IsKeywordAssociatedToTableId(keywordId,tableId))
            {
                return true;
            }
            var ws = RecordTableAssociationManager.CreateWorkSpaceForInsert(null);
            ws.Item.AssociatedTableId = tableId;
            ws.Item.TableId = DramevioTableId.Keywords;
            ws.Item.RecordId = keywordId;
            ws.Item.CreatedUserId = createdUserId;
            ws.Item.ExtendedType = RecordTableAssociationExtendedType.Regular;
            return ws.Commit(true);
        }

        /// <summary>
        /// The first call for a table id scans all association rows once to build the set of
        /// keyword ids for that table. Later calls for the same table are dictionary lookups on
        /// that snapshot.
        /// </summary>
        public bool IsKeywordAssociatedToTableStatic(int keywordId,DramevioTableId tableId)
        {
            if (_tableAssociationDictionary == null)
            {
                _tableAssociationDictionary = new Dictionary<DramevioTableId, Dictionary<int, DramevioTableId>>();
            }
            if (!_tableAssociationDictionary.ContainsKey(tableId))
            {
                Dictionary<int, DramevioTableId> dictionary = new Dictionary<int, DramevioTableId>();
                _tableAssociationDictionary.Add(tableId, dictionary);
                foreach (var item in RecordTableAssociationManager.Items)
                {
                    if (item.TableId == DramevioTableId.Keywords && item.AssociatedTableId == tableId)
                    {
                        if (!dictionary.ContainsKey(item.RecordId))
                        {
                            dictionary.Add(item.RecordId, tableId);
                        }
                    }
                }
            }
            return _tableAssociationDictionary[tableId].ContainsKey(keywordId);
        }

        /// <summary>
        /// Uses the cached lookup rather than IsKeywordAssociatedToTableId, so results follow the
        /// association rows as they were when the table was first cached. A null categoryId accepts
        /// any category.
        /// </summary>
        public IEnumerable<IKeyword> KeywordsByTableAndCategoryId(DramevioTableId tableId, int? categoryId)
        {
            var keywords = new List<IKeyword>();
            foreach (var keyword in KeywordManager.Items)
            {
                if (IsKeywordAssociatedToTableStatic(keyword.Id, tableId))
                {
                    if (categoryId == null || IsKeywordAssociatedToCategory(keyword.Id, categoryId.Value))
                    {
                        keywords.Add(keyword);
                    }
                }
            }
            return keywords;
        }

        public void ClearKeywordLinkIfNew(int keywordId)
        {
            KeywordRecordLinkManager.ClearKeywordLinkIfNew(keywordId);
        }

        /// <summary>
        /// Loads both managers when needed. The category manager's AssignAllCategories runs before
        /// the keyword manager receives the category list.
        /// </summary>
        public void AssignAllCategories()
        {
            if (!KeywordManager.IsLoaded)
            {
                KeywordManager.Select();
            }

            if (!KeywordCategoryManager.IsLoaded)
            {
                KeywordCategoryManager.Select();
            }

            KeywordCategoryManager.AssignAllCategories();
            KeywordManager.AssignCategories(KeywordCategoryManager.Items);
        }

        #endregion
    }
}
