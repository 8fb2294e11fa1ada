using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects;
using Ixledor.Dramevio.Lib.Settings;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Base for typed setting managers; TSettingIdType is expected to be an enum backed by int,
    /// because ids are unboxed with (int)(object), which throws InvalidCastException for any other
    /// underlying type.
    /// </summary>
    public abstract class BaseSettingManager<TSettingIdType> : BaseBusinessObjectManager<ISetting, Setting, ISettingSelectDto,
        ISettingDto>, ISettingManager where TSettingIdType : struct, IComparable, IFormattable, IConvertible
    {
        #region Members

        private readonly ISettingDao _dao;
        /// <summary>
        /// Set only by Select: holds the record id when the last load was for the users settings
        /// table, otherwise null.
        /// </summary>
        private int? _currentUserId;
        /// <summary>
        /// Holds the type of the settings for the manager
        /// </summary>
        private readonly SettingType _settingType;
        #endregion

        #region Constructors

        protected BaseSettingManager(ISettingDao dao, SettingType settingType, ICommonWorkspaceAdaptor<ISetting, ISettingSelectDto, ISettingDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // Fixes the table id for every derived manager; the setting type is what tells them
            // apart.
            TableId = (int)DramevioTableId.Settings;
            _settingType = settingType;
            _dao = dao;
        }

        #endregion

        #region Events

        /// <summary>
        /// Used to signal that a setting has been changed
        /// </summary>
        public event EventHandler Changed;

        protected void OnChanged()
        {
            // Raised only when GetSettingForUpdate opens a new workspace, not when a value is
            // assigned, so handlers see the workspace before the new value is written.
            Changed?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Commits a setting (updates the DB)
        /// </summary>
        /// <param name="settingId">Setting id</param>
        public bool CommitSetting(int settingId)
        {
            // Commits only the first workspace whose item matches; returns false when none
            // matches, so an id that was never prepared for update is not saved.
            foreach (var workSpace in WorkSpaces)
            {
                if (workSpace.Item.SettingId == settingId)
                {
                    return workSpace.Commit(true);
                }
            }
            return false;
        }


        #endregion

        #region Protected methods

        /// <summary>
        /// Gets the current SettingId for a SettingType and a specific setting identifier
        /// </summary>
        /// <param name="settingType">Setting type</param>
        /// <param name="settingId">Setting id</param>
        protected int? GetSettingId(SettingType settingType, TSettingIdType settingId)
        {
            // Searches only loaded Items, not pending workspaces, so a setting inserted but not
            // yet committed yields null.
            foreach (var item in Items)
            {
                // The settingType argument is compared here but ignored by the workspace lookups
                // further down.
                if (item.SettingType == settingType && item.SettingId == (int)(object)settingId)
                    return item.Id;
            }
            return null;
        }

        /// <summary>
        /// Selects the item requested from the database
        /// </summary>
        /// <param name="settingType">Setting type</param>
        /// <param name="recordId">Record id</param>
        /// <param name="tableId">Table id</param>
        protected ICollection<ISetting> Select(SettingType settingType, int? recordId = null, DramevioTableId? tableId = null)
        {
            // Must run before the load so CurrentUserId reflects the scope just read; any other
            // table id resets it to null.
            _currentUserId = tableId == DramevioTableId.UsersSettings ? recordId : null;
            // Both enum values are narrowed to byte for the data access call, so their values must
            // fit in 0 to 255.
            return RunToListAdaptor(() => _dao.Select((byte) settingType, recordId, (byte?) tableId), false);
        }

        /// <summary>
        /// Gets a setting from the workspace by its setting id
        /// </summary>
        /// <param name="settingType">Setting type</param>
        /// <param name="settingId">Setting id</param>
        protected ISetting GetSettingFromWorkspaceBySettingId(SettingType settingType, TSettingIdType settingId)
        {

            CheckLoaded();

            // Avoids querying an empty workspace list; the result is the same null as when no
            // match is found.
            if (WorkSpaceCount <= 0)
            {
                return null;
            }
            // Matches on SettingId alone, ignoring settingType; the first match wins if duplicates
            // exist.
            return WorkSpaces.Where(wspace => wspace.Item.SettingId == (int)(object)settingId)
                             .Select(wspace => wspace.Item)
                             .FirstOrDefault();
        }

        /// <summary>
        /// Allows to check if the settings are loaded
        /// </summary>
        protected virtual void CheckLoaded()
        {

        }
        /// <summary>
        /// Initializes the dataType of the setting
        /// </summary>
        protected override void OnCreateWorkspace(IWorkspace<ISetting> workSpace)
        {
            // Stamps every new workspace item with this manager's setting type, whatever type the
            // caller passed.
            workSpace.Item.SettingType = _settingType;
        }

        protected override IBaseDataValidator<ISetting> GetDataValidator()
        {
            return new SettingValidator(this);
        }

        /// <summary>
        /// Returns the setting by its setting definition id
        /// </summary>
        /// <param name="settingId">Setting id</param>
        /// <returns>Setting</returns>
        protected ISetting GetActiveSettingBySettingId(SettingType settingType, TSettingIdType settingId)
        {
            CheckLoaded();

            // Pending workspace edits take priority over loaded values, so reads return
            // uncommitted changes.
            return GetSettingFromWorkspaceBySettingId(settingType, settingId) ??
                   Items.FirstOrDefault(item => item.SettingId == (int)(object)settingId);
        }

        public int? CurrentUserId { get { return _currentUserId;} }

        protected SettingType SettingType => _settingType;

        public bool IsDisableBirthDateYear { get { return _dao.IsDisableBirthDateYear(); } }

        /// <summary>
        /// Gets a string value from the settings
        /// </summary>
        /// <param name="settingType">Setting type</param>
        /// <param name="settingId">Setting id</param>
        /// <param name="defaultValue">Default value</param>
        protected string GetCurrentStringValue(SettingType settingType, TSettingIdType settingId, string defaultValue = null)
        {
            var settingItem = GetActiveSettingBySettingId(settingType, settingId);
            // A found setting with a null StringValue returns null, not defaultValue; the default
            // applies only when no setting exists.
            return settingItem != null ? settingItem.StringValue : defaultValue;
        }

        /// <summary>
        /// Gets an int32 value from the settings
        /// </summary>
        /// <param name="settingType">Setting type</param>
        /// <param name="settingId">Setting id</param>
        /// <param name="defaultValue">Default value</param>
        protected int GetCurrentIntegerValue(SettingType settingType, TSettingIdType settingId, int defaultValue = 0)
        {
            var settingItem = GetActiveSettingBySettingId(settingType, settingId);
            // Unlike the string getter, a stored null also falls back to defaultValue.
            var integerValue = settingItem != null ? settingItem.IntegerValue : null;

            return integerValue.GetValueOrDefault(defaultValue);
        }

        /// <summary>
        /// Gets an int32? value from the settings
        /// </summary>
        /// <param name="settingType">Setting type</param>
        /// <param name="settingId">Setting id</param>
        /// <param name="defaultValue">Default value</param>
        protected int? GetCurrentNullableIntegerValue(SettingType settingType, TSettingIdType settingId, int? defaultValue = null)
        {
            var settingItem = GetActiveSettingBySettingId(settingType, settingId);
            var integerValue = settingItem != null ? settingItem.IntegerValue : null;

            // A missing setting and a stored null both yield defaultValue, which may itself be
            // null.
            return integerValue ?? defaultValue;
        }

        /// <summary>
        /// Gets an datetime? value from the settings
        /// </summary>
        /// <param name="settingType">Setting type</param>
        /// <param name="settingId">Setting id</param>
        /// <param name="defaultValue">Default value</param>
        protected DateTime? GetCurrentDateTimeValue(SettingType settingType, TSettingIdType settingId, DateTime? defaultValue = null)
        {
            var settingItem = GetActiveSettingBySettingId(settingType, settingId);
            var dateTimeValue = settingItem != null ? settingItem.DateTimeValue : null;

            return dateTimeValue ?? defaultValue;
        }

        /// <summary>
        /// Gets a decimal value from the settings
        /// </summary>
        /// <param name="settingType">Setting type</param>
        /// <param name="settingId">Setting id</param>
        /// <param name="defaultValue">Default value</param>
        protected decimal GetCurrentDecimalValue(SettingType settingType, TSettingIdType settingId, decimal defaultValue = 0)
        {
            var settingItem = GetActiveSettingBySettingId(settingType, settingId);
            var decimalValue = settingItem != null ? settingItem.DecimalValue : null;

            // A stored null or a missing setting gives defaultValue (0 unless supplied).
            return decimalValue.GetValueOrDefault(defaultValue);
        }

        /// <summary>
        /// Gets a boolean value from the settings
        /// </summary>
        /// <param name="settingType">Setting type</param>
        /// <param name="settingId">Setting id</param>
        /// <param name="defaultValue">Default value</param>
        protected bool GetCurrentBooleanValue(SettingType settingType, TSettingIdType settingId, bool defaultValue = false)
        {
            var settingItem = GetActiveSettingBySettingId(settingType, settingId);
            var boolValue = settingItem != null ? settingItem.BoolValue : null;

            // A stored null or a missing setting gives defaultValue (false unless supplied).
            return boolValue.GetValueOrDefault(defaultValue);
        }

        /// <summary>
        /// Gets the setting workspace id for update
        /// </summary>
        /// <param name="settingType">Setting type</param>
        /// <param name="settingId">Setting id</param>
        /// <param name="dataType">Data type that will be used as the initialization of the setting if its not already in the workspace</param>
        protected ISetting GetSettingForUpdate(SettingType settingType, TSettingIdType settingId, DramevioDataType dataType)
        {
            // Reusing an existing workspace keeps earlier pending edits to the same setting.
            var item = GetSettingFromWorkspaceBySettingId(settingType, settingId);
            if (item != null)
            {
                var workSpace = GetWorkSpaceByWorkItem(item);
                // A read-only workspace is promoted so the coming value assignment is saved on
                // commit.
                if (workSpace.Mode == WorkspaceAction.ReadOnly)
                    workSpace.Mode = WorkspaceAction.Modify;

                return item;
            }

            // dataType is used only when no stored setting exists; an existing row keeps its own
            // data type.
            item = Items.FirstOrDefault(setting => setting.SettingId == (int)(object)settingId);
            IWorkspace<ISetting> wSpace = item == null ?
                                          CreateWorkSpaceForInsert(new Dramevio.BusinessObjects.Setting { DataType = dataType, SettingId = (int)(object)settingId, SettingType = settingType }) :
                                          CreateWorkSpaceForModification(item);
            // Not reached when a workspace already existed, so repeated updates of one setting
            // raise Changed once.
            OnChanged();
            return wSpace.Item;
        }

        /// <summary>
        /// Sets string value for the setting
        /// </summary>
        /// <param name="settingType">Setting type</param>
        /// <param name="settingId">Setting id</param>
        /// <param name="value">Current value</param>
        protected void SetCurrentStringValue(SettingType settingType, TSettingIdType settingId, string value)
        {
            var item = GetSettingForUpdate(settingType, settingId, DramevioDataType.VarChar);
            // The value is only staged in the workspace; CommitSetting or a base commit writes it.
            item.StringValue = value;
        }

        /// <summary>
        /// Sets a integer value for the setting
        /// </summary>
        /// <param name="settingType">Setting type</param>
        /// <param name="settingId">Setting id</param>
        /// <param name="value">Current value</param>
        protected ISetting SetCurrentIntegerValue(SettingType settingType, TSettingIdType settingId, int? value)
        {
            var item = GetSettingForUpdate(settingType, settingId, DramevioDataType.Integer);
            item.IntegerValue = value;
            // Returns the item so callers can set further fields before committing.
            return item;
        }

        /// <summary>
        /// Sets DateTime value  for the setting
        /// </summary>
        /// <param name="settingType">Setting type</param>
        /// <param name="settingId">Setting id</param>
        /// <param name="value">Current value</param>
        protected void SetCurrentDateTimeValue(SettingType settingType, TSettingIdType settingId, DateTime? value)
        {
            var item = GetSettingForUpdate(settingType, settingId, DramevioDataType.DateTime);
            item.DateTimeValue = value;
        }

        /// <summary>
        /// Sets Date value  for the setting
        /// </summary>
        /// <param name="settingType">Setting type</param>
        /// <param name="settingId">Setting id</param>
        /// <param name="value">Current value</param>
        protected void SetCurrentDateValue(SettingType settingType, TSettingIdType settingId, DateTime? value)
        {
            var item = GetSettingForUpdate(settingType, settingId, DramevioDataType.Date);
            // Writes DateValue, unlike SetCurrentDateTimeValue which writes DateTimeValue; the
            // getter above reads only DateTimeValue.
            item.DateValue = value;
        }

        /// <summary>
        /// Sets a decimal value for the setting
        /// </summary>
        /// <param name="settingType">Setting type</param>
        /// <param name="settingId">Setting id</param>
        /// <param name="value">Current value</param>
        protected void SetCurrentDecimalValue(SettingType settingType, TSettingIdType settingId, decimal value)
        {
            var item = GetSettingForUpdate(settingType, settingId, DramevioDataType.Decimal);
            item.DecimalValue = value;
        }

        /// <summary>
        /// Sets a bool value for the setting
        /// </summary>
        /// <param name="settingType">Setting type</param>
        /// <param name="settingId">Setting id</param>
        /// <param name="value">Current value</param>
        protected void SetCurrentBooleanValue(SettingType settingType, TSettingIdType settingId, bool value)
        {
            var item = GetSettingForUpdate(settingType, settingId, DramevioDataType.Bool);
            item.BoolValue = value;
        }

        protected DateTime GetServerDateTime()
        {
            // Reads the time from the data source instead of the local clock so all clients share
            // one time base.
            return _dao.ServerDateTimeSelect();
        }

        #endregion
    }
}
