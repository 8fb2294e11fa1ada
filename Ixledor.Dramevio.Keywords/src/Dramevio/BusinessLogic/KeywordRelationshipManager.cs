/*
 * Manages keyword parent–child relationships through a generic workspace-based manager. Reads go
 * to the DAO and are wrapped by the adaptor, while edits are staged as workspaces and committed
 * together. SetChildKeywords reconciles one parent's children against the in-memory Items, staging
 * deletes and upserts before a single commit. Lazy loading reads from the DAO or, when an
 * application data manager was supplied, from a file cache that is written after a miss.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Managers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Keywords.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class KeywordRelationshipManager :
        BaseBusinessObjectManager<IKeywordRelationship, KeywordRelationship, IKeywordRelationshipSelectDto, IKeywordRelationshipDto>,
        IKeywordRelationshipManager
    {
        /// <summary>
        /// Only this constructor sets the application data manager, so only managers built here can
        /// use the file cache; its DAO gets no data proxy.
        /// </summary>
        public KeywordRelationshipManager(
            IApplicationDataManager applicationDataManager) :
            this(new KeywordRelationshipDao(), new KeywordRelationshipAdaptor())
        {
            _applicationDataManager = applicationDataManager;
        }

        public KeywordRelationshipManager(
            IDataProxy dataProxy = null,
            ManagerOptionMode? managerOptionMode = null) :
            this(new KeywordRelationshipDao(dataProxy), new KeywordRelationshipAdaptor(), managerOptionMode)
        { }

        public KeywordRelationshipManager(
            IUserProxy userProxy = null,
            IDataProxy dataProxy = null,
            ManagerOptionMode? managerOptionMode = null) :
            this(new KeywordRelationshipDao(dataProxy),
                new KeywordRelationshipAdaptor(),
                managerOptionMode,
                userProxy)
        { }

        public KeywordRelationshipManager(
            IKeywordRelationshipDao dao,
            ICommonWorkspaceAdaptor<IKeywordRelationship, IKeywordRelationshipSelectDto, IKeywordRelationshipDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null,
            IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Ties this manager to the keyword relationships table identifier, the same one used
            // as the cache key.
            TableId = (int)DramevioTableId.KeyWordRelationships;
        }

        private readonly IKeywordRelationshipDao _dao;
        /// <summary>
        /// Null for every constructor except the first; RunLazyLoading checks it to choose between
        /// the DAO and the cache.
        /// </summary>
        private readonly IApplicationDataManager _applicationDataManager;

        #region IKeywordRelationshipManager

        public IKeywordRelationship SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        public ICollection<IKeywordRelationship> Select(int? keywordId = null, byte hierarchy = 0)
        {
            // With no arguments this asks the DAO for a null keyword id and hierarchy 0;
            // RunLazyLoading and UseCache call it that way.
            return RunToListAdaptor(() => _dao.Select(keywordId, hierarchy), false);
        }

        /// <summary>
        /// Example: parent 1 currently has children 2, 3 and 5 and the call passes 3 and 7;
        /// relationships to 2 and 5 get delete workspaces, and 3 and 7 get workspaces. The result
        /// is whatever CommitAll returns.
        /// </summary>
        public bool SetChildKeywords(IEnumerable<IKeywordRelationship> childKeywords, int parentKeywordId, string parentKeywordName = null)
        {
            // remove all existing relationships signature workspaces
            var wsToDelete = Items.Where(relationship => relationship.ParentKeywordId == parentKeywordId)
                                .Where(child => childKeywords.All(updateChild => child.ChildKeywordId != updateChild.ChildKeywordId))
                                .ToArray();

            foreach (var ws in wsToDelete)
            {
                CreateWorkSpaceForDelete(ws);
            }

            // create a relationship signature workspace for each child keyword
            foreach (var childKeyword in childKeywords)
            {
                // Overwrites the parent id and name on the caller's objects, so the supplied
                // entries need not carry them.
                childKeyword.ParentKeywordId = parentKeywordId;
                childKeyword.ParentKeywordName = parentKeywordName;

                CreateWorkSpace(childKeyword);
            }

            return CommitAll();
        }

        public IEnumerable<IKeywordRelationship> GetRelationshipsForKeywordById(int keywordId)
        {
            var relationships = new List<IKeywordRelationship>();

            // Only relationships whose parent is the given keyword are kept; an unknown id yields
            // an empty list.
            foreach (var item in Items)
            {
                if (item.ParentKeywordId != keywordId)
                    continue;

                relationships.Add(item);
            }

            return relationships;
        }

        public IEnumerable<int> GetIncompatibleChildKeywordIds(int parentKeywordId)
        {
            // Returns the parents of relationships in which the given keyword is the child, so
            // relationships 4→9 and 6→9 give 4 and 6 for keyword 9. The query is deferred and
            // reads Items when enumerated.
            return Items.Where(relationship =>
                relationship.ChildKeywordId.Equals(parentKeywordId)).Select(relationship =>
                relationship.ParentKeywordId);
        }
        #endregion

        protected override IBaseDataValidator<IKeywordRelationship> GetDataValidator()
        {
            // The validator receives this manager.
            return new KeywordRelationshipValidator(this);
        }

        protected override void RunLazyLoading()
        {
            // Without an application data manager there is no cache, so data comes straight from
            // the DAO.
            if (_applicationDataManager == null)
            {
                Select();
                return;
            }

            UseCache();
        }

        private void UseCache()
        {
            if (_applicationDataManager.IsCacheAvailable(DramevioTableId.KeyWordRelationships))
            {
                AddItems(_applicationDataManager.DeserialiseItemsFromFile<KeywordRelationship>(DramevioTableId.KeyWordRelationships).ToList());
                return;
            }
            Select();
            // Items are cast to the concrete KeywordRelationship and cloned before serialising.
            var itemsToSerialise = Items.Select(item => ((KeywordRelationship)item).Clone<KeywordRelationship>()).ToList<KeywordRelationship>();
            _applicationDataManager.SerialiseItemsToFile(itemsToSerialise, DramevioTableId.KeyWordRelationships);
        }
    }
}
