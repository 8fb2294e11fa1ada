/*
 * Manages KeywordAlias records on top of the generic business-object manager. Reads go through the
 * DAO inside the base adaptor wrappers. Changes are queued as insert, update or delete workspaces
 * and written together by CommitAll, or alone by one workspace's Commit. Name lookups, text export
 * and filter matching scan the loaded Items in memory, comparing names case-insensitively under
 * the current culture. When the manager is built with an application data manager, lazy loading
 * reads aliases from a file cache if one is available, and otherwise selects from the database and
 * writes that cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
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
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Adaptors;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class KeywordAliasManager : BaseBusinessObjectManager<IKeywordAlias, KeywordAlias, IKeywordAliasSelectDto, IKeywordAliasDto>,
                                      IKeywordAliasManager
    {
        private readonly IKeywordAliasDao _dao;
        /// <summary>
        /// Set only by the constructor taking an application data manager; when it is null, lazy
        /// loading skips the file cache and selects from the database.
        /// </summary>
        readonly IApplicationDataManager _applicationDataManager;
        public KeywordAliasManager(IApplicationDataManager applicationDataManager) : this(new KeywordAliasDao(), new KeywordAliasAdaptor())
        {
            _applicationDataManager = applicationDataManager;
        }
        public KeywordAliasManager(IDataProxy dataProxy = null,ManagerOptionMode? managerOptionMode = null) : this(new KeywordAliasDao(dataProxy), new KeywordAliasAdaptor(), managerOptionMode)
        {
        }
        public KeywordAliasManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new KeywordAliasDao(dataProxy), new KeywordAliasAdaptor(), managerOptionMode, userProxy)
        {
        }
        /// <summary>
        /// All other constructors chain here, so _dao and TableId are set however the manager is
        /// built.
        /// </summary>
        public KeywordAliasManager(IKeywordAliasDao dao, ICommonWorkspaceAdaptor<IKeywordAlias, IKeywordAliasSelectDto, IKeywordAliasDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            TableId = (int)DramevioTableId.KeywordAlias;
        }

        public IKeywordAlias SelectFirst(int id)
        {
            // Passes the first DAO row for the id, or null when there is none, to RunToAdaptor.
            return RunToAdaptor(() =>
            {
                return _dao.Select(id).FirstOrDefault();
            });
        }

        public ICollection<IKeywordAlias> Select()
        {
            return RunToListAdaptor(() =>
            {
                return _dao.Select();
            });
        }

        public ICollection<IKeywordAlias> Select(int keywordId)
        {
            return RunToListAdaptor(() =>
            {
                // The named argument selects by keyword id rather than by alias id, as SelectFirst
                // does.
                return _dao.Select(keywordId:keywordId);
            });
        }

        /// <summary>
        /// Sets the aliases for keyword, keywordId must be assigned.  It is better when
        /// bulk adding aliases since direct use of CreateWorkspace would result in two database
        /// calls for each change (1 for validation and 1 for insert or update)
        /// </summary>
        /// <param name="aliases"></param>
        /// <param name="keywordId"></param>
        /// <returns></returns>
        public bool SetAliasesForKeyword(IEnumerable<IKeywordAlias> aliases, int keywordId)
        {
            //first remove any that are not in the list
            foreach (var ka in Items.Where(ka => ka.KeywordId == keywordId).ToArray().Where(@alias => aliases.All(updateAlias => @alias.Id != updateAlias.Id)).ToArray())
            {
                // Each loaded alias of this keyword whose Id matches no supplied alias is deleted:
                // loaded Ids 3 and 5 with supplied Ids 5 and 0 queue a delete for 3 only. The
                // candidates are copied to an array first, so the loop runs over a fixed snapshot
                // of Items.
                CreateWorkSpaceForDelete(ka);     
            }
            
            foreach (var alias in aliases)
            {
                // Any keyword id the caller set on an alias is overwritten, so every supplied
                // alias ends up under keywordId.
                alias.KeywordId = keywordId;
                CreateWorkSpace(alias);
            }
            // Nothing is written until this single CommitAll, and its result is the method's
            // result.
            return CommitAll();
        }

        public bool UpdateAliasNamesForKeyword(int keywordId, IEnumerable<string> names)
        {
            // The names are materialised once because the delete pass reads them again for every
            // loaded alias.
            var nameArray = names as string[] ?? names.ToArray();
            foreach (var aliasName in nameArray)
            {
                // Null, empty and whitespace-only names add nothing. Other names are trimmed and
                // inserted only if this keyword has no alias of that name, ignoring case, so names
                // {"red", " Blue "} with an existing "red" queue only "Blue".
                if (!string.IsNullOrWhiteSpace(aliasName))
                {
                    var trimmedAliasName = aliasName.Trim();
                    if (ItemByNameAndKeywordId(keywordId, trimmedAliasName) == null)
                    {
                        CreateWorkSpaceForInsert(new KeywordAlias() { KeywordId = keywordId, Name = trimmedAliasName });
                    }
                }
            }

            //remove any that are at the db but with a different text
            foreach (var aliasModel in Items)
            {
                if (aliasModel.KeywordId == keywordId)
                {
                    var found = false;
                    foreach (var name in nameArray)
                    {
                        // This compares the trimmed supplied name, so " red " keeps an existing
                        // alias "red".
                        if (aliasModel.KeywordId == keywordId && string.Equals(name?.Trim(), aliasModel.Name, StringComparison.CurrentCultureIgnoreCase))
                        {
                            found = true;
                            break;
                        }
                    }
                    // A loaded alias of this keyword is deleted when no supplied name matches it.
                    // With names {"red"}, an existing "green" is queued for delete, and an empty
                    // names list deletes all of the keyword's aliases.
                    if (found == false)
                    {
                        CreateWorkSpaceForDelete(aliasModel);
                    }
                }
            }

            return CommitAll();
        }


        /// <summary>
        /// Compares the name exactly as given, without trimming, and returns the first match in
        /// Items or null.
        /// </summary>
        public IKeywordAlias ItemByNameAndKeywordId(int keywordId, string name)
        {
            foreach (var alias in Items)
            {
                if (alias.KeywordId == keywordId)
                {
                    if (string.Equals(alias.Name, name, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return alias;
                    }
                }
            }
            return null;
        }

        public IEnumerable<IKeywordAlias> ItemsByKeywordId(int keywordId)
        {
            return Items.Where(obj => obj.KeywordId == keywordId);
        }

        public string GetAliasAsTextForKeywordId(int keywordId)
        {
            // Each name is followed by CRLF, the last one too: names "a" and "b" give
            // "a\r\nb\r\n", and a keyword with no aliases gives an empty string.
            var result = "";
            foreach (var alias in Items)
            {
                if (alias.KeywordId == keywordId)
                {
                    result += alias.Name + "\r\n";
                }
            }
            return result;
        }

        public bool IsAliasFilterMatched(int keywordId, string filterText)
        {
            // Returns true at the first alias of the keyword whose name contains filterText as a
            // case-insensitive substring, so filter "ED" matches "red"; returns false when none
            // matches.
            foreach (var alias in Items)
            {
                if (alias.KeywordId == keywordId)
                {
                    if (alias.Name.Contains(filterText, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        public IKeywordAlias ItemByName(string name)
        {
            // Unlike ItemByNameAndKeywordId, this ignores the keyword and returns the first alias
            // of any keyword with that name.
            foreach (var alias in Items)
            {
                if (string.Equals(name, alias.Name, StringComparison.CurrentCultureIgnoreCase))
                {
                    return alias;
                }
            }
            return null;
        }

        public bool AddNewAlias(int keywordId, string aliasName, int createdUserId)
        {
            // The fields are filled on the workspace's Item, which is committed through its own
            // Commit rather than CommitAll.
            var ws = CreateWorkSpaceForInsert(null);
            ws.Item.KeywordId = keywordId;
            ws.Item.CreatedUserId = createdUserId;
            ws.Item.Name = aliasName;
            return ws.Commit();
        }

        protected override Ixledor.Common.Interfaces.Validators.IBaseDataValidator<IKeywordAlias> GetDataValidator()
        {
            return new KeywordAliasValidator(this);
        }

        protected override void RunLazyLoading()
        {
            // Without an application data manager, Select loads from the database; its returned
            // list is not used here.
            if (_applicationDataManager == null)
            {
                Select();
                return;
            }
            UseCache();
        }

        private void UseCache()
        {
            // A usable cache is read back and added to Items without a database call.
            if (_applicationDataManager.IsCacheAvailable(DramevioTableId.KeywordAlias))
            {
                AddItems(_applicationDataManager.DeserialiseItemsFromFile<KeywordAlias>(DramevioTableId.KeywordAlias).ToList());
                return;
            }
            // Otherwise the aliases are loaded from the database, and clones of the loaded Items
            // are written to the cache for later loads to read.
            Select();
            var aliasToBeSerialized = Items.Select(item => ((KeywordAlias)item).Clone(true, false)).ToList();
            _applicationDataManager.SerialiseItemsToFile(aliasToBeSerialized, DramevioTableId.KeywordAlias);

        }
    }
}
