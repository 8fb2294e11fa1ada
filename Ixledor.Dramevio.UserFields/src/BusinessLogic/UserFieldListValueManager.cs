/*
 * Manages the selectable list values of user fields, with each value held in one typed slot:
 * string, bool, date, date-time, decimal or integer. It loads values through a data access object
 * into the base manager's Items collection, and edits happen in WorkSpaces wrappers around each
 * item. The duplicate checks compare a candidate against both the loaded Items and the open
 * workspaces. SaveAll commits or deletes pending workspaces under a given user field id. Cloning
 * into a workspace keeps only the slot that matches the source item's data type.
 */
namespace Ixledor.Dramevio.BusinessLogic
{
    #region Using Statements
    using System.Collections.Generic;
    using Ixledor.Common.Interfaces.Adaptors;
    using Ixledor.Common.Interfaces.BusinessObjects;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Common.Interfaces.Validators;
    using Ixledor.Common.Lib;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Dramevio.BusinessObjects;
    using Ixledor.Dramevio.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.UserFields.DataAccessObjects;
    using Ixledor.Dramevio.Adaptors;
    using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;
    using Ixledor.Dramevio.Lib.Common;
    using Ixledor.Dramevio.Validators;
    using Ixledor.Common.Managers;
    #endregion

    public class UserFieldListValueManager : BaseBusinessObjectManager<IUserFieldListValue, UserFieldListValue, IUserFieldListValueSelectDto, IUserFieldListValueDto>, IUserFieldListValueManager
    {
        /// <summary>
        /// Typed handle on the same data access object the base class holds as Dao, kept so the
        /// user-field-specific Select overload can be called directly.
        /// </summary>
        private readonly IUserFieldListValueDao _dao;

        /// <summary>
        /// Chains to the four-argument constructor, which sets _dao and TableId before the cast
        /// below runs.
        /// </summary>
        public UserFieldListValueManager()
            : this(new UserFieldListValueDao(), new UserFieldListValueAdaptor())
        {
            _dao = (IUserFieldListValueDao) Dao;
        }

        /// <summary>
        /// Passes the data proxy into a new data access object and also ends in the four-argument
        /// constructor.
        /// </summary>
        public UserFieldListValueManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new UserFieldListValueDao(dataProxy), new UserFieldListValueAdaptor(), managerOptionMode)
        {
            _dao = (IUserFieldListValueDao) Dao;
        }

        /// <summary>
        /// Same as the data-proxy constructor, but also forwards a user proxy to the base manager.
        /// </summary>
        public UserFieldListValueManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new UserFieldListValueDao(dataProxy), new UserFieldListValueAdaptor(), managerOptionMode, userProxy)
        {
            _dao = (IUserFieldListValueDao) Dao;
        }

        /// <summary>
        /// Every other constructor ends here, so TableId is set to 71 whatever overload a caller
        /// uses.
        /// </summary>
        public UserFieldListValueManager(IUserFieldListValueDao dao, ICommonWorkspaceAdaptor<IUserFieldListValue, IUserFieldListValueSelectDto, IUserFieldListValueDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            TableId = 71;
        }

        /// <summary>
        /// Reads only the list values of one user field through the data access object's filtered
        /// Select, with the rows passed through RunToListAdaptor.
        /// </summary>
        public ICollection<IUserFieldListValue> Select(int userFieldId)
        {
            return RunToListAdaptor(() => _dao.Select(userFieldId));
        }

        public ICollection<IUserFieldListValue> SelectAll()
        {
            return RunToListAdaptor(() => _dao.Select());
        }

        /// <summary>
        /// Filters the already loaded Items and ignores open workspaces. It returns a new list,
        /// which is empty rather than null when no item matches.
        /// </summary>
        public IEnumerable<IUserFieldListValue> ValuesByUserFieldId(int userFieldId)
        {
            var returnList = new List<IUserFieldListValue>();

            foreach (var value in Items)
            {
                if (value.UserFieldId == userFieldId)
                {
                    returnList.Add(value);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Items of the same user field are compared, with the candidate's own Id skipped so an
        /// edited record does not match itself. Items are scanned first, then workspace items. For
        /// example, if field 5 holds an item with Id 10 and DecimalValue 2.5, a new value for field
        /// 5 with 2.5 returns true, while item 10 itself returns false. The comparison uses ==, so
        /// two empty slots also count as equal.
        /// </summary>
        public bool IsDuplicateDecimalValue(IUserFieldListValue listValue)
        {
            foreach (var value in Items)
            {
                if (listValue.UserFieldId == value.UserFieldId && listValue.Id != value.Id)
                {
                    if (value.DecimalValue == listValue.DecimalValue)
                    {
                        return true;
                    }
                }
            }

            foreach (var workSpace in WorkSpaces)
            {
                if (listValue.UserFieldId == workSpace.Item.UserFieldId && listValue.Id != workSpace.Item.Id)
                {
                    if (workSpace.Item.DecimalValue == listValue.DecimalValue)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same scan as the decimal check, on IntegerValue.
        /// </summary>
        public bool IsDuplicateIntegerValue(IUserFieldListValue listValue)
        {
            foreach (var value in Items)
            {
                if (listValue.UserFieldId == value.UserFieldId && listValue.Id != value.Id)
                {
                    if (value.IntegerValue == listValue.IntegerValue)
                    {
                        return true;
                    }
                }
            }

            foreach (var workSpace in WorkSpaces)
            {
                if (listValue.UserFieldId == workSpace.Item.UserFieldId && listValue.Id != workSpace.Item.Id)
                {
                    if (workSpace.Item.IntegerValue == listValue.IntegerValue)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same scan as the decimal check, on DateTimeValue.
        /// </summary>
        public bool IsDuplicateDateTimeValue(IUserFieldListValue listValue)
        {
            foreach (var value in Items)
            {
                if (listValue.UserFieldId == value.UserFieldId && listValue.Id != value.Id)
                {
                    if (value.DateTimeValue == listValue.DateTimeValue)
                    {
                        return true;
                    }
                }
            }

            foreach (var workSpace in WorkSpaces)
            {
                if (listValue.UserFieldId == workSpace.Item.UserFieldId && listValue.Id != workSpace.Item.Id)
                {
                    if (workSpace.Item.DateTimeValue == listValue.DateTimeValue)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same scan as the decimal check, on DateValue.
        /// </summary>
        public bool IsDuplicateDateValue(IUserFieldListValue listValue)
        {
            foreach (var value in Items)
            {
                if (listValue.UserFieldId == value.UserFieldId && listValue.Id != value.Id)
                {
                    if (value.DateValue == listValue.DateValue)
                    {
                        return true;
                    }
                }
            }

            foreach (var workSpace in WorkSpaces)
            {
                if (listValue.UserFieldId == workSpace.Item.UserFieldId && listValue.Id != workSpace.Item.Id)
                {
                    if (workSpace.Item.DateValue == listValue.DateValue)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same scan, except that strings match ignoring case under the current culture.
        /// </summary>
        public bool IsDuplicateStringValue(IUserFieldListValue listValue)
        {
            foreach (var value in Items)
            {
                if (listValue.UserFieldId == value.UserFieldId && listValue.Id != value.Id)
                {
                    if (string.Equals(value.StringValue, listValue.StringValue, System.StringComparison.CurrentCultureIgnoreCase))
                    {
                        return true;
                    }
                }
            }

            foreach (var workSpace in WorkSpaces)
            {
                if (listValue.UserFieldId == workSpace.Item.UserFieldId && listValue.Id != workSpace.Item.Id)
                {
                    if (string.Equals(workSpace.Item.StringValue, listValue.StringValue, System.StringComparison.CurrentCultureIgnoreCase))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the first default item for the field in Items order, or null when there is none.
        /// Workspaces are not consulted, so a default set only in an unsaved workspace is not
        /// found.
        /// </summary>
        public IUserFieldListValue GetDefaultValueForUserFieldId(int userFieldId)
        {
            foreach (var item in Items)
            {
                if (item.UserFieldId == userFieldId && item.IsDefault)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Walks the workspaces from last to first, so indexes not yet visited stay valid if
        /// DeleteItem removes entries.
        /// </summary>
        public void SaveAll(int userFieldId)
        {
            for (var i = WorkSpaces.Count - 1; i >= 0; i--)
            {
                var workspace = WorkSpaces[i];
                // A workspace whose item carries a negative UserFieldId is handled even when
                // unchanged, so it is stamped with the real userFieldId before being committed.
                if (workspace.HasChanged || workspace.Item.UserFieldId < 0)
                {
                    //do not save if the values is new and in a deleted state.
                    if (workspace.Item.RecordStatus != RecordStatus.Deleted)
                    {
                        workspace.Item.UserFieldId = userFieldId;
                        workspace.Commit(true);
                    }
                }
                // This runs for every workspace, changed or not, so any item marked deleted goes
                // to DeleteItem without ever being committed.
                if (workspace.Item.RecordStatus == RecordStatus.Deleted)
                {
                    DeleteItem(workspace.Item);
                }
            }
        }

        /// <summary>
        /// Checks a workspace item against every other workspace, matched by reference, with no
        /// filter on UserFieldId and no look at Items. Only the value slot for item.DataType is
        /// compared. Types not listed in the switch, such as Character, Time or UserField, always
        /// return false.
        /// </summary>
        public bool IsDuplicateWorkspaceItem(IUserFieldListValue item)
        {
            foreach (var workspace in WorkSpaces)
            {
                if (workspace.Item != item)
                {
                    switch (item.DataType)
                    {
                        case DramevioDataType.String:
                            // This uses invariant culture, while IsDuplicateStringValue uses the
                            // current culture, so the two checks can disagree on culture-sensitive
                            // casing. Two nulls also match here.
                            if (string.Equals(item.StringValue, workspace.Item.StringValue, System.StringComparison.InvariantCultureIgnoreCase))
                            {
                                return true;
                            }
                            break;
                        case DramevioDataType.DateTime:
                            // Equals on these value slots also treats two empty slots as equal.
                            if (item.DateTimeValue.Equals(workspace.Item.DateTimeValue))
                            {
                                return true;
                            }
                            break;
                        case DramevioDataType.Date:
                            if (item.DateValue.Equals(workspace.Item.DateValue))
                            {
                                return true;
                            }
                            break;
                        case DramevioDataType.Integer:
                            if (item.IntegerValue.Equals(workspace.Item.IntegerValue))
                            {
                                return true;
                            }
                            break;
                        case DramevioDataType.Decimal:
                            if (item.DecimalValue.Equals(workspace.Item.DecimalValue))
                            {
                                return true;
                            }
                            break;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The validator is handed this manager instance, which gives it the duplicate checks
        /// above.
        /// </summary>
        protected override IBaseDataValidator<IUserFieldListValue> GetDataValidator()
        {
            return new UserFieldListValueValidator(this);
        }

        /// <summary>
        /// With a null source, the method returns before the clearing below, so the clone is left
        /// as it is.
        /// </summary>
        protected override void AfterCloneWorkspace(IUserFieldListValue workSpaceItem, IUserFieldListValue sourceItem)
        {
            if (sourceItem == null) return;
            //Clear the old values so no left over values stick around
            workSpaceItem.StringValue = null;
            workSpaceItem.BoolValue = null;
            workSpaceItem.DateValue = null;
            workSpaceItem.DateTimeValue = null;
            workSpaceItem.DecimalValue = null;
            workSpaceItem.IntegerValue = null;
            
            // Several data types share one slot: Integer and UserField use IntegerValue, DateTime
            // and Time use DateTimeValue, and Character and String use StringValue. BoolValue is
            // never copied back, so a type not listed here ends up with every slot null.
            switch (sourceItem.DataType)
            {
                case DramevioDataType.Integer:
                case DramevioDataType.UserField:
                    workSpaceItem.IntegerValue = sourceItem.IntegerValue;
                    break;
                case DramevioDataType.DateTime:
                case DramevioDataType.Time:
                    workSpaceItem.DateTimeValue = sourceItem.DateTimeValue;
                    break;
                case DramevioDataType.Date:
                    workSpaceItem.DateValue = sourceItem.DateValue;
                    break;
                case DramevioDataType.Decimal:
                    workSpaceItem.DecimalValue = sourceItem.DecimalValue;
                    break;
                case DramevioDataType.Character:
                case DramevioDataType.String:
                    workSpaceItem.StringValue = sourceItem.StringValue;
                    break;
            }
        }

        /// <summary>
        /// The collection returned by SelectAll is thrown away here, so loading takes effect only
        /// through what RunToListAdaptor does inside it.
        /// </summary>
        protected override void RunLazyLoading()
        {
            SelectAll();
        }
    }

}
