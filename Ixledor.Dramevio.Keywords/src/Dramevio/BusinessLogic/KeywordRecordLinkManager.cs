using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;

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
    /// IKeywordRecordLink objects.
    /// </summary>
    public class KeywordRecordLinkManager : BaseBusinessObjectManager<IKeywordRecordLink, BusinessObjects.KeywordRecordLink, IKeywordRecordLinkSelectDto, IKeywordRecordLinkDto>, IKeywordRecordLinkManager
    {

        #region Private Fields

		private readonly IKeywordRecordLinkDao _dao;

        #endregion

        #region Constructors

		/// <summary>
		/// Simple constructor for Test Project
		/// </summary>
	    public KeywordRecordLinkManager()
			: this (new DataAccessObjects.KeywordRecordLinkDao(), new Adaptors.KeywordRecordLinkAdaptor())
	    {
	    }

			/// <summary>
		/// Constructs a new KeywordRecordLinkManager class.
		/// </summary>
		/// <param name="dataProxy">IDataProxy object.</param>
		/// <param name="managerOptionMode">Init mode</param>
		public KeywordRecordLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new DataAccessObjects.KeywordRecordLinkDao(dataProxy), new Adaptors.KeywordRecordLinkAdaptor(), managerOptionMode)
		{
		}
       
         /// <summary>
        /// Constructs a new KeywordRecordLinkManager class.
        /// </summary>
        /// <param name="userProxy">IUserProxy object.</param>
        /// <param name="dataProxy">IDataProxy object.</param>
		/// <param name="managerOptionMode"></param>
		public KeywordRecordLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
		    : this(new DataAccessObjects.KeywordRecordLinkDao(dataProxy), new Adaptors.KeywordRecordLinkAdaptor(), managerOptionMode, userProxy)
	    {
	    }

		/// <summary>
		/// Constructs a new KeywordRecordLinkManager class.
		/// </summary>
		/// <param name="dao">IKeywordRecordLinkDao object.</param>
		/// <param name="adaptor">IKeywordRecordLinkAdaptor object.</param>
		/// <param name="managerOptionMode"></param>
	    /// <param name="userProxy"></param>
		public KeywordRecordLinkManager(IKeywordRecordLinkDao dao, ICommonWorkspaceAdaptor<IKeywordRecordLink, IKeywordRecordLinkSelectDto, IKeywordRecordLinkDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			_dao = dao;
			// This is the table number the base manager uses for keyword record links.
			TableId = 34;
		}

		#endregion

        #region Public Methods
		
        /// <summary>
		/// Returns a list of <see cref="IKeywordRecordLink"/> from the database.
		/// </summary>
		/// <returns></returns>
		public ICollection<IKeywordRecordLink> Select()
		{
			return RunToListAdaptor(() => _dao.Select(), false);
		}

		/// <summary>
		/// Returns a list of <see cref="IKeywordRecordLink"/> from the database.
		/// </summary>
		/// <param name="tableId"></param>
		/// <param name="recordId"></param>
		/// <param name="sortColumnId"></param>
		/// <param name="sortOrder"></param>
		/// <returns></returns>
		public ICollection<IKeywordRecordLink> Select(DramevioTableId tableId, int recordId, int? sortColumnId, SortOrder? sortOrder)
		{
			return RunToListAdaptor(() => _dao.Select((int)tableId, recordId, sortColumnId, (int?)sortOrder), false);
		}

		/// <summary>
		/// Returns the IKeywordRecordLink objects from the current cache list.
		/// </summary>
		/// <param name="tableId">The TableId of the object to look for.</param>
		/// <param name="recordId">The RecordId of the object to look for.</param>
		/// <param name="keywordId">The KeywordId of the object to look for.</param>
		/// <returns></returns>
		public IKeywordRecordLink ItemByKeywordRecordAndTableId(DramevioTableId tableId, int recordId, int keywordId)
		{
			foreach (IKeywordRecordLink x in Items)
			{
				// All three ids must match. The first such link in the cache is returned, or null
				// when there is none.
				if (x.KeywordId == keywordId && x.RecordId == recordId && x.TableId == tableId)
					return x;
			}
			return null;
		}

        /// <summary>
        /// Adds a new link to the manager pool and sets it for insertion into the 
        /// database on save.
        /// </summary>
        /// <param name="link"></param>
        /// <param name="asCommited"></param>
        /// <returns></returns>
        public bool AddLink(IKeywordRecordLink link, bool asCommited)
		{
			//check to see if the link has a positive ID, and then to see if we know 
			//about the ID. If we know about it we do not add it again.
			if (link.Id > 0 && ItemById(link.Id) != null)
				return false;

			//add the link
			IWorkspace<IKeywordRecordLink> workspace = CreateWorkSpaceForInsert(link);

			//when the user passes in "true" the workspace has already been 
			//commited and all buissness object alterations have been set
			//ready for save. if the user passes in false we need to call
			//commit without a save, assumiung that they wish to save the
			//object at some point in the furute.
			if (!asCommited)
                return CommitNonSave();

			// When asCommited is true, the new workspace is committed directly. When it is false,
			// the pending changes are committed without saving.
			return workspace.Commit();
		}

        /// <summary>
        /// Determines if objects in the manager pool and workspace list exist
        /// with the specified ID's, and then marks the objects for deletion
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public bool MarkForDeleteByIdList(IEnumerable<int> idList)
        {
            // Ids that are not in the pool are skipped silently, so this method always returns
            // true.
            foreach (int id in idList)
            {
                //find the BusinessObject in the managers pool
                IKeywordRecordLink link = ItemById(id);

                //found an object? mark it for deletion
                if (link != null)
                    MarkItemForDelete(link);
            }
            return true;
        }

        /// <summary>
        /// Loads a new list of IKeywordRecordLink objects based on the provided 
        /// tableId an recordId, the created objects are added to the manager list 
        /// as 'new' objects, ready for insert into the database when save is called.
        /// </summary>
        /// <param name="tableId">The TableId of the keyword links to select.</param>
        /// <param name="recordId">The RecordId of the keyword links to select.</param>
        public void LoadFromParent(DramevioTableId tableId, int recordId)
        {
            //get the keyword links
            KeywordRecordLinkManager linkManager = new KeywordRecordLinkManager();
            // A separate manager does the load, so the source links never enter this manager's
            // pool except as copies.
            linkManager.Select(tableId, recordId, null, null);

            //check to see if the manager loaded some items, can't assume there will be any
            //depending on DB state!
            if (linkManager.Count > 0)
            {
                //loop each link, these links were retrieved from the DB so they 
				//will have a set ID, so we use Commit() with no save to alter the record ID
                //as well as the actual ID and the request to save the new link to the DB.
                foreach (IKeywordRecordLink link in linkManager.Items)
                {
                    //since th e object has no workspace and is not attached to the manager all we need to do
                    //is set its id to 0 and create a new work space for it, no need to create an additional 
                    //object, the create function will set the object to the manager and put it in a workspace
                    link.Id = 0;
                    // The Id is set to zero before the workspace is created, so the copy is saved
                    // as a new row rather than an update of the source link.
                    IWorkspace<IKeywordRecordLink> workspace = CreateWorkSpaceForInsert(link);
                    // The record id is cleared so that AssignRecordId can set the new parent
                    // record when the parent is saved.
                    workspace.Item.RecordId = 0;
                    //commit to the workspace
                    CommitNonSave(workspace);
                }
            }
        }

		/// <summary>
		/// Clear all links in the manager and also any workspaces associated
		/// with it.
		/// </summary>
		public void ClearKeywordLinkIfNew(int keywordId)
		{
            //loop in reverse so we dont cause out of range problems when we remove etc
            for (int i = Items.Count - 1; i >= 0; i--)
            {
                if (Items[i].KeywordId == keywordId)
                {
                    if (!Items[i].IsNew) continue;
                    // Links are removed from the end so the indexes still to visit stay valid. A
                    // matching link that is not new is skipped and kept.
                    Items.RemoveAt(i);
                }
            }

            // The same reverse walk is used for the workspaces. It also skips any
            // matching workspace whose item is not new.
            for (int i = WorkSpaces.Count - 1; i >= 0; i--)
            {
                if (WorkSpaces[i].Item.KeywordId == keywordId)
                {
                    if (!WorkSpaces[i].Item.IsNew) continue;
                    WorkSpaces.RemoveAt(i);
                }
            }
        }

		/// <summary>
		/// Returns a validator for keyword record links.
		/// </summary>
		/// <returns></returns>
        protected override IBaseDataValidator<IKeywordRecordLink> GetDataValidator()
		{
			return new Validators.KeywordRecordLinkValidator(this);
		}

		/// <summary>
		/// Updates the keyword, record and table ids of a linked workspace item
		/// whose keyword id matches the source id.
		/// </summary>
		/// <param name="workspace"></param>
		/// <param name="sourceId"></param>
		/// <param name="targetId"></param>
		/// <param name="recordId"></param>
		/// <param name="tableId"></param>
        protected override void AssignRecordId(IWorkspace<IKeywordRecordLink> workspace, int sourceId, int targetId, int recordId, int tableId)
		{
			// Only workspaces whose keyword id matches the source id are changed. All others are
			// left as they are.
			if (workspace.Item.KeywordId != sourceId)
				return;
			workspace.Item.KeywordId = targetId;
			workspace.Item.RecordId = recordId;
			// The int table id is cast straight to DramevioTableId, so it must be a value that the
			// enum defines.
			workspace.Item.TableId = (DramevioTableId)tableId;
		}

		#endregion
    }
}
