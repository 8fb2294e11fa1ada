/*
 * Keeps permission sets in memory and saves them through workspaces. Queries go to the data-access
 * object and come back through the adaptor as business objects. Level lookups scan the loaded
 * Items, while duplicate and validity checks scan the workspace or standard items. Saving opens a
 * workspace for the item, commits it and copies the new Id back. Deleting drops an unsaved item,
 * or marks a workspace for deletion so a later update removes the record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.Adaptors;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class PermissionSetManager : BaseBusinessObjectManager<IPermissionSet, PermissionSet, IPermissionSetSelectDto, IPermissionSetDto>, IPermissionSetManager
    {
        private readonly IPermissionSetDao _dao;

        public PermissionSetManager() : this(new PermissionSetDao(), new PermissionSetAdaptor())
        {
            _dao = (IPermissionSetDao) Dao;
        }

        /// <summary>
        /// Both constructors end here, so _dao is set from the dao argument before any query method
        /// can run.
        /// </summary>
        private PermissionSetManager(IPermissionSetDao dao, IAdaptor<IPermissionSet, IPermissionSetSelectDto, IPermissionSetDto> adapter = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adapter, managerOptionMode, userProxy)
        {
            _dao = dao;
            TableId = 81;
        }

        public IPermissionSet SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        public ICollection<IPermissionSet> Select(int? id)
        {
            return RunToListAdaptor(() => _dao.Select(id), false);
        }

        public ICollection<IPermissionSet> SelectForGroupId(int groupId)
        {
            return RunToListAdaptor(() => _dao.SelectForGroupId(groupId), false);
        }

        public  ICollection<IPermissionSet> SelectForUser(int userId)
        {
            // DisableUpdates is called each time, before the user's sets are loaded.
            DisableUpdates();
            return  RunToListAdaptor(() => _dao.SelectForUser(userId), false);
        }

        /// <summary>
        /// Returns the highest PermissionLevel among loaded Items in the group, comparing enum
        /// values by order, and stays None when no item matches. For example, a group holding one
        /// set at List and one at a higher level gives the higher level.
        /// </summary>
        public PermissionSetLevel GetLevelForGroupId(int permissionGroupId)
        {
            var permissionLevel = PermissionSetLevel.None;
            foreach (var permissionSet in Items.Where(obj => obj.PermissionGroupId == permissionGroupId))
            {
                if (permissionSet.PermissionLevel > permissionLevel)
                {
                    permissionLevel = permissionSet.PermissionLevel;
                }
            }
            return permissionLevel;
        }

        public IPermissionSet GetPermissionSetForGroupId(int permissionGroupId)
        {
            // Sorting before filtering makes the first match the group's highest-level set.
            // OrderByDescending is stable, so among equal levels the earliest in Items wins, and
            // null comes back when the group has none.
            return Items.OrderByDescending(obj => obj.PermissionLevel).FirstOrDefault(obj => obj.PermissionGroupId == permissionGroupId);
        }



        /// <summary>
        /// Compares against workspace or standard items. An item whose Id equals the given one is
        /// skipped, so an item never matches itself, and a match needs the same group,
        /// SourceTableId and SourceRecordId.
        /// </summary>
        public bool IsDuplicateItem(IPermissionSet item)
        {
            //	a duplicate is another item in the same permission group with the same source table and record
            List<IPermissionSet> list = GetAllWorkspaceOrStandardItems(true).Where(obj => ((obj.PermissionGroupId == item.PermissionGroupId)
            && ((obj.Id == item.Id) == false))).ToList();
            foreach (IPermissionSet ipa in list)
            {
                if (ipa.SourceTableId == item.SourceTableId && ipa.SourceRecordId == item.SourceRecordId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Commits a fresh workspace for the item. The Id assigned by the commit is copied back
        /// onto the caller's object only on success, so a failed save leaves Id unchanged.
        /// </summary>
        public bool SaveItem(IPermissionSet item)
        {
            var workspace = CreateWorkSpace(item);
            var returnBool = workspace.Commit(true);
            if (returnBool)
            {
                item.Id = workspace.Item.Id;
            }
            return returnBool;
        }

        public void CheckSave(IPermissionSet item)
        {
            // Sets below List and duplicates are left unsaved without any signal, and SaveItem's
            // result is not returned.
            if (item.PermissionLevel < PermissionSetLevel.List || IsDuplicateItem(item) == true)
            {
                return;
            }
            SaveItem(item);
        }

        public void DeletePermissionSet(IPermissionSet permissionSet)
        {
            if (permissionSet.IsNew)
            {
                //	if the permissionSet was still a new object we just want to remove it from the collection
                RemoveItem(permissionSet);
            }
            else
            {
                //	check to see if we have a workspace for this item
                var workspace = GetWorkSpaceByWorkItem(permissionSet);
                // An existing workspace is switched to delete mode and its item flagged
                // PendingDelete, so the pending action for this item becomes the delete.
                if (workspace != null)
                {
                    //	we have an existing workspace update its mode to delete
                    workspace.Mode = (Ixledor.Common.Lib.Enums.WorkspaceAction.Delete);
                    workspace.Item.RecordStatus = (Ixledor.Common.Lib.Enums.RecordStatus.PendingDelete);
                }
                else
                {
                    //	create a new workspace so we can get the delete updated on the next update
                    CreateWorkSpaceForDelete(permissionSet);
                }
                // Removing the set from Items after the delete is queued keeps GetLevelForGroupId
                // and GetPermissionSetForGroupId, which scan Items, from returning it.
                if (Items.Contains(permissionSet))
                {
                    //	remove the item from the standard workspace for good maesure!
                    Items.Remove(permissionSet);
                }
            }
        }

        /// <summary>
        /// An empty collection counts as invalid, and a single duplicate makes the whole collection
        /// invalid. Each item's IsDuplicateItem call rescans the list, so cost grows with the
        /// square of the count.
        /// </summary>
        public bool IsAllValid
        {
            get
            {
                var permissionSets = GetAllWorkspaceOrStandardItems(true);
                if (permissionSets.Count == 0)
                {
                    return false;
                }
                foreach (var permissionSet in permissionSets)
                {
                    if (IsDuplicateItem(permissionSet))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        protected override IBaseDataValidator<IPermissionSet> GetDataValidator()
        {
            return new PermissionSetValidator(this);
        }
    }
}
