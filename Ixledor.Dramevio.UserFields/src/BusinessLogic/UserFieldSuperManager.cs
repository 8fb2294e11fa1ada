/*
 * Links user fields to table areas, list values and permission sets, using managers that are
 * passed in or resolved through IoC on first use. The user field manager is resolved and cached on
 * first read. The association and list value managers are also loaded with data the first time
 * they are created. Read methods walk the loaded fields and filter them by area association and by
 * permission group. SaveUserField commits pending field changes and writes associations for each
 * saved field through a handler attached only for that commit. View checks fall back to the
 * field's own CanView flag when no permission set grants viewing.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.BusinessObjects.EventArguments;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Arguments;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class UserFieldSuperManager : BaseSuperManager, IUserFieldSuperManager
    {
        /// <summary>
        /// Backing fields for the lazy properties below; null means the property creates or
        /// resolves the manager on first read. _permissionSetManager has no lazy property and stays
        /// null if the first constructor is given none.
        /// </summary>
        private IUserFieldManager _userFieldManager;
        private IPermissionSetManager _permissionSetManager;
        private IUserFieldListValueManager _userFieldListValueManager;
        private IRecordTableAssociationManager _recordTableAssociationManager;

        /// <summary>
        /// Начално създаване на клас, с възможност да се подадат уже готови мениджъри.
        /// </summary>
        /// <param name="userFieldManager"></param>
        /// <param name="userFieldListValueManager"></param>
        /// <param name="recordTableAssociationManager"></param>
        /// <param name="permissionSetManager"></param>
        /// <param name="managerOptionMode"></param>
        public UserFieldSuperManager(IUserFieldManager userFieldManager, IRecordTableAssociationManager recordTableAssociationManager, IUserFieldListValueManager userFieldListValueManager = null, IPermissionSetManager permissionSetManager = null, ManagerOptionMode? managerOptionMode = null) : base(null, null, managerOptionMode)
        {
            _userFieldManager = userFieldManager;
            _recordTableAssociationManager = recordTableAssociationManager;
            _userFieldListValueManager = userFieldListValueManager;
            _permissionSetManager = permissionSetManager;
            // Fixed once from the count at construction, so sets added later do not change it. A
            // null manager or a count of 0 gives false, and CanRemoveUserFieldValue then allows
            // every removal.
            HasAnyPermissions = permissionSetManager != null ? permissionSetManager.Count > 0 : false;
        }

        /// <summary>
        /// Нормално начално създаване на клас.
        /// </summary>
        /// <param name="userProxy"></param>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public UserFieldSuperManager(IUserProxy userProxy, IDataProxy dataProxy,
            ManagerOptionMode? managerOptionMode = null) : base(userProxy, dataProxy, managerOptionMode)
        {
            // Only the permission set manager is resolved eagerly; the other managers stay null
            // until their properties are first read.
            _permissionSetManager = IoC.Resolve<IPermissionSetManager>();
            HasAnyPermissions = _permissionSetManager.Count > 0;
        }

        public bool IsCurrentUserFieldWorkspaceValid
        {
            // Returns false instead of throwing when no workspace exists; reading it resolves the
            // user field manager if needed.
            get { return UserFieldManager.SingleWorkspace != null && UserFieldManager.SingleWorkspace.IsValid; }
        }

        public IUserField CurrentUserFieldWorkspace
        {
            get { return UserFieldManager.SingleWorkspace?.Item; }
        }

        public IUserFieldManager UserFieldManager
        {
            // The ?? assignment stores the resolved instance, so every later read returns the same
            // manager.
            get { return _userFieldManager ?? (_userFieldManager = IoC.Resolve<IUserFieldManager>()); }
        }

        public IUserFieldListValueManager UserFieldListValueManager
        {
            get
            {
                if (_userFieldListValueManager != null) return _userFieldListValueManager;
                // Created directly rather than through IoC, and SelectAll loads every list value
                // once. An injected manager is returned as is, without SelectAll.
                _userFieldListValueManager = new UserFieldListValueManager();
                _userFieldListValueManager.SelectAll();

                return _userFieldListValueManager;
            }
        }

        public IRecordTableAssociationManager RecordTableAssociationManager
        {
            get
            {
                if (_recordTableAssociationManager != null) return _recordTableAssociationManager;
                _recordTableAssociationManager = IoC.Resolve<IRecordTableAssociationManager>();
                // A resolved manager is loaded with associations for the UserFields table only; an
                // injected one is not reloaded and must already hold them.
                _recordTableAssociationManager.SelectByTableId(DramevioTableId.UserFields);

                return _recordTableAssociationManager;
            }
        }

        public bool HasAnyPermissions { get; private set; }

        public ICollection<IRecordTableAssociation> AssociationsForRecord(int userFieldId)
        {
            return RecordTableAssociationManager.AssociationsForRecord(userFieldId, DramevioTableId.UserFields);
        }

        public IEnumerable<IUserField> UserFieldsForArea(DramevioTableId tableId, int? userId)
        {
            var r = new List<IUserField>();
            foreach (var uf in UserFieldManager.Items)
            {
                // TableZero means no area filter, so every loaded field is returned; any other id
                // keeps only fields associated to that table.
                if (tableId != DramevioTableId.TableZero)
                {
                    if (!RecordTableAssociationManager.IsAssociatedToRecord(DramevioTableId.UserFields, uf.Id, tableId))
                        continue;
                }
                r.Add(uf);
            }
            return r;
        }

        public bool CanViewUserField(int userFieldId, int userId)
        {
            var userField = UserFieldManager.ItemById(userFieldId);
            if (userField == null)
                return false;

            // Fields without a permission group are visible to everyone.
            if (!userField.PermissionGroupId.HasValue)
                return true;

            // Reached only for fields with a permission group; this needs a permission set manager,
            // passed to the first constructor or resolved by the second.
            var permission = _permissionSetManager.GetPermissionSetForGroupId(userField.PermissionGroupId.Value);
            if (permission != null && permission.CanView)
                return true;

            // A missing or denying permission set does not hide the field; its own flag decides.
            // Example: set with CanView false and field CanView true gives true.
            return userField.CanView;
        }

        public void UpdateUserFieldAssociations(int userFieldId, IRecordTableAssociationPair[] associations)
        {
            RecordTableAssociationManager.UpdateAssociationsForRecord(DramevioTableId.UserFields, userFieldId, associations);
        }

        public IWorkspace<IUserField> CreateUserFieldWorkspace(IUserField userField = null)
        {
            return UserFieldManager.CreateWorkSpace(userField);
        }

        public IUserField SaveUserField(IRecordTableAssociationPair[] associations)
        {
            IUserField userField = null;
            EventHandler<DataActionEventArgs<IUserField>> afterDataAction = (sender, args) =>
            {
                // Runs for each item the commit reports and writes the same associations array for
                // each. userField keeps the last item reported, and stays null if none is, so the
                // method then returns null.
                RecordTableAssociationManager.UpdateAssociationsForRecord(DramevioTableId.UserFields, args.Item.Id, associations);
                userField = args.Item;
            };
            // The handler must be attached before CommitAll, or the associations of the saved
            // field are never written; it is removed afterwards, so a later save runs only its own.
            UserFieldManager.AfterDataAction += afterDataAction;
            // The finally block detaches the handler even when CommitAll throws.
            try
            {
                UserFieldManager.CommitAll(true);
            }
            finally
            {
                UserFieldManager.AfterDataAction -= afterDataAction;
            }
            return userField;
        }

        public bool ContainsListItems(int userFieldId)
        {
            // Scans the in-memory list values, so the first call triggers loading all of them.
            return UserFieldListValueManager.FirstOrDefault(x => x.UserFieldId == userFieldId) != null;
        }

        /// <summary>
        /// Връща данните на всички потребителски полета необходими във формата mc210
        /// </summary>
        /// <param name="userFieldValueManager"></param>
        /// <param name="tableId"></param>
        /// <param name="recordId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public IEnumerable<IUserFieldRecordValue> GetValuesForRecord(IUserFieldValueManager userFieldValueManager, DramevioTableId tableId, int recordId, int userId)
        {
            var r = new System.Collections.ObjectModel.Collection<IUserFieldRecordValue>();
            // Loads values for the current user taken from StaticUserProxy, for this table and
            // record; the loop below then asks the manager for each field's value.
            userFieldValueManager.Select(StaticUserProxy.UserProxy.User.Id, tableId, recordId, false);

            foreach (var uf in UserFieldManager.Items)
            {
                // Unlike UserFieldsForArea, TableZero gets no shortcut here; a field must be
                // associated to tableId itself.
                if (RecordTableAssociationManager.IsAssociatedToRecord(DramevioTableId.UserFields, uf.Id, tableId))
                {
                    // The set is looked up only for fields with a group and is kept on the result
                    // as UserPermission. It is null when the field has no group or no set is
                    // found.
                    var permissionSet = !uf.PermissionGroupId.HasValue ? null : _permissionSetManager.GetPermissionSetForGroupId(uf.PermissionGroupId.Value);

                    // Same rule as CanViewUserField: the field is included if the set allows
                    // viewing or the field's own flag does.
                    if ((permissionSet != null && permissionSet.CanView) || uf.CanView)
                    {
                        var rv = new UserFieldRecordValue() {UserPermission = permissionSet, UserField = uf};
                        rv.Value = userFieldValueManager.GetRecordValueForUserField(uf.Id, tableId, recordId);
                        r.Add(rv);
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Метод, който връща само тези потребителски полета, които са асоциирани към модул AOC
        /// </summary>
        /// <returns></returns>
        public ICollection<IUserField> GetComplianceUserFields()
        {
            var r = new System.Collections.ObjectModel.Collection<IUserField>();
            // Reuses the area filter with the AOC table and copies the result into a new
            // collection.
            foreach (var uf in UserFieldsForArea(DramevioTableId.AOC, StaticUserProxy.UserProxy.User.Id))
            {
                r.Add(uf);
            }
            return r;
        }

        public bool IsUserFieldAssociatedToArea(IUserField userField, DramevioTableId dramevioTableId)
        {
            // TableZero short-circuits to true without touching the association manager.
            return dramevioTableId == DramevioTableId.TableZero || RecordTableAssociationManager.IsAssociatedToRecord(DramevioTableId.UserFields, userField.Id, dramevioTableId);
        }

        public bool IsUserFieldAssociatedToArea(IUserField userField, DramevioTableId dramevioTableId, RecordTableAssociationExtendedType extendedType)
        {
            // Same rule as the overload above, but the association must also match extendedType.
            return (dramevioTableId == DramevioTableId.TableZero || RecordTableAssociationManager.IsAssociatedToRecord(DramevioTableId.UserFields, userField.Id, dramevioTableId, extendedType));
        }

        public ICollection<IUserField> GetFieldsByTableId(DramevioTableId tableId)
        {
            var r = new System.Collections.ObjectModel.Collection<IUserField>();

            foreach (var item in UserFieldManager.Items)
            {
                if (IsUserFieldAssociatedToArea(item, tableId))
                {
                    r.Add(item);
                }
            }
            return r;
        }

        public ICollection<IUserField> GetFieldsByTableId(DramevioTableId tableId, RecordTableAssociationExtendedType extendedType)
        {
            var r = new System.Collections.ObjectModel.Collection<IUserField>();
            // The Where filter is evaluated lazily as the loop enumerates, one association check
            // per field.
            foreach (var uf in UserFieldManager.Items.Where(item => IsUserFieldAssociatedToArea(item, tableId, extendedType)))
            {
                r.Add(uf);
            }
            return r;
        }

        public void SortCustomFields()
        {
            // ToList materializes the sorted copy before ClearAllLists. A deferred OrderBy would
            // otherwise read the list after it was emptied and add nothing back. Example: names b,
            // a are re-added as a, b.
            var res = UserFieldManager.Items.OrderBy(x => x.Name).ToList();
            UserFieldManager.ClearAllLists();
            UserFieldManager.AddItems(res);
        }

        public IPermissionSet GetPermissionForUserField(int permissionGroupId)
        {
            // May return null when no set exists for the group; CanRemoveUserFieldValue treats
            // that as refusal.
            return _permissionSetManager.GetPermissionSetForGroupId(permissionGroupId);
        }


        public bool CanRemoveUserFieldValue(IUserField userField)
        {
            // With no permission sets counted at construction, removal is never restricted.
            if (!HasAnyPermissions)
                return true;

            if (!userField.PermissionGroupId.HasValue)
                return true;

            var permission = GetPermissionForUserField(userField.PermissionGroupId.Value);

            // Requires a set at Update level or higher. Example: a field with a group whose set is
            // missing or below Update gives false.
            return permission != null && permission.PermissionLevel >= PermissionLevelEnum.Update;
        }
    }
}
