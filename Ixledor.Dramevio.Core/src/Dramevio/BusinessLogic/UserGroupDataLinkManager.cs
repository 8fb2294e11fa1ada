/*
 * Keeps links between user groups and records of a given table. Links are loaded through the data
 * access object by group id and filtered in memory by table and record. SetRecordLinks reconciles
 * a record's links with a list of group ids by queuing delete and save workspaces in the base
 * manager and committing them together. This manager's lazy loading step is a Select with no group
 * id.
 */
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.DataAccessObjects;
using System.Linq;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Interfaces;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.Lib.Helpers;

namespace Ixledor.Dramevio.BusinessLogic
{
	public class UserGroupDataLinkManager : BaseBusinessObjectManager<IUserGroupDataLink, UserGroupDataLink, IUserGroupDataLinkSelectDto, IUserGroupDataLinkDto>, IUserGroupDataLinkManager
	{
		private IUserGroupDataLinkDao _dao;

		public UserGroupDataLinkManager() : this(new UserGroupDataLinkDao(), new UserGroupDataLinkAdaptor()) { }
		public UserGroupDataLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new UserGroupDataLinkDao(dataProxy), new UserGroupDataLinkAdaptor(), managerOptionMode) { }
		public UserGroupDataLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new UserGroupDataLinkDao(dataProxy), new UserGroupDataLinkAdaptor(), managerOptionMode, userProxy) { }
        public UserGroupDataLinkManager(IUserGroupDataLinkDao dao, ICommonWorkspaceAdaptor<IUserGroupDataLink, IUserGroupDataLinkSelectDto, IUserGroupDataLinkDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            this._dao = dao;
            TableId = 183;
        }
		
		public ICollection<IUserGroupDataLink> Select(int? userGroupId = null)
		{
			return RunToListAdaptor(() => { return this._dao.Select(userGroupId); }, false);
		}

        public ICollection<IUserGroupDataLink> SelectByTableId(DramevioTableId tableId)
        {
            // Loads links for all groups through Select with its default null argument, then keeps
            // those whose TableId matches. The result is a new list, empty when none match.
            return Select().Where(link => link.TableId == tableId).ToList();
        }

        public bool DoesLinkExist(int groupId, DramevioTableId tableId, int recordId)
        {
            return this.Items.Any(link => link.UserGroupId == groupId && link.TableId == tableId && link.RecordId == recordId);
        }

        /// <summary>
        /// Creates link records as needed. Destroys links not included.
        /// </summary>
        /// <param name="tableId">Domain for links</param>
        /// <param name="recordId">RecordId for links</param>
        /// <param name="userGroupIds">Collection of usergroupids</param>
        /// <returns>Result of commit process</returns>
        public bool SetRecordLinks(DramevioTableId tableId, int recordId, IEnumerable<int> userGroupIds)
        {
            // Takes one snapshot of the record's existing links into an array before any workspace
            // is created. Example: links for groups 1 and 2 with userGroupIds {2, 3} give a delete
            // for 1, a save of 2 with its existing Id, and a link for 3 with Id 0.
            IUserGroupDataLink[] items = this.Items.Where(link => link.RecordId == recordId && link.TableId == tableId).ToArray();

            // userGroupIds is enumerated once for every existing link and again below, so it must
            // yield the same ids each time. An empty list deletes every existing link for the
            // record.
            foreach (IUserGroupDataLink item in items.Where(link => userGroupIds.All(id => link.UserGroupId != id)).ToArray())
            {
                this.CreateWorkSpaceForDelete(item);
            }

            // One save workspace is queued for each id in userGroupIds, so a repeated id queues
            // the same link twice.
            foreach (int userGroupId in userGroupIds)
            {
                IUserGroupDataLink existingLink = items.FirstOrDefault(link => link.UserGroupId == userGroupId);
                this.CreateWorkSpace(new UserGroupDataLink()
                {
                    Id = existingLink == null ? 0 : existingLink.Id,
                    UserGroupId = userGroupId,
                    RecordId = recordId,
                    TableId = tableId,
                });
            }

            // The deletes and saves queued above are committed together, and the caller gets the
            // commit result.
            return CommitAll();
        }

        /// <summary>
        /// Uses the same filter as the snapshot in SetRecordLinks and returns a list that is empty
        /// when Items holds no match.
        /// </summary>
        public ICollection<IUserGroupDataLink> ItemsByTableAndRegordId(DramevioTableId tableId, int recordId)
        {
            List<IUserGroupDataLink> items = new List<IUserGroupDataLink>();
            foreach(IUserGroupDataLink link in this.Items)
            {
                if(link.TableId == tableId && link.RecordId == recordId)
                {
                    items.Add(link);
                }
            }
            return items;
        }

		#region Abstract Methods
		protected override IBaseDataValidator<IUserGroupDataLink> GetDataValidator()
		{
			return new Validators.UserGroupDataLinkValidator(this);
		}		

		protected override void RunLazyLoading()
		{
			Select();
		}
		#endregion
	}
}
