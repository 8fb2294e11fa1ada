/*
 * Manages user-field records. Several Select overloads pass table, user, paging, sort and filter
 * options to the data access object and run the results through the base manager's adaptor. Other
 * methods work on the loaded Items to find duplicate names, look fields up by name and sort them.
 * Merge-field duplicates are instead checked against the data store, and the last answer is kept
 * for each item Id and merge-field name. With an application data manager and lazy loading on,
 * Items come from a file cache when one is available; otherwise they are queried and then written
 * to that cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class UserFieldManager : BaseBusinessObjectManager<IUserField, UserField, IUserFieldSelectDto, IUserFieldDto>, IUserFieldManager
    {
        private readonly IUserFieldDao _dao;
        /// <summary>
        /// Only the constructor taking an application data manager sets this field. The other
        /// constructors leave it false, so RunLazyLoading returns at once for them.
        /// </summary>
        private readonly bool _useLazyLoading;
        private readonly IApplicationDataManager _applicationDataManager;
        /// <summary>
        /// These three fields hold the last merge-field duplicate check (name, item Id and result),
        /// so a repeated call can skip the query.
        /// </summary>
        private string _lastDupMergeFieldName;
        private bool _lastDupMergeResult;
        private int _lastDupMergeItemId;

        public UserFieldManager(IApplicationDataManager applicationDataManager, bool useLazyLoading = true) : this(new UserFieldDao(), new UserFieldAdaptor())
        {
            _useLazyLoading = useLazyLoading;
            _applicationDataManager = applicationDataManager;
        }

        public UserFieldManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new UserFieldDao(dataProxy), new UserFieldAdaptor(), managerOptionMode)
        {
        }

        public UserFieldManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new UserFieldDao(dataProxy), new UserFieldAdaptor(), managerOptionMode, userProxy)
        {
        }

        public UserFieldManager(IUserFieldDao dao, ICommonWorkspaceAdaptor<IUserField, IUserFieldSelectDto, IUserFieldDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            TableId = (int)DramevioTableId.UserField;
        }

        public ICollection<IUserField> Select(DramevioTableId tableId, bool includeListValues = false)
        {
            return RunToListAdaptor(() => 
                _dao.Select((int)tableId, includeListValues: includeListValues));
        }

        public ICollection<IUserField> Select(int userId)
        {
            return RunToListAdaptor(() => _dao.Select(userId: userId));
        }

        public ICollection<IUserField> SelectForCompliance(DramevioTableId tableId)
        {
            return RunToListAdaptor(() => _dao.Select((int)tableId));
        }

        /// <summary>
        /// Selects the user fields of a table, with optional filtering, paging and sorting.
        /// </summary>
        public ICollection<IUserField> Select(DramevioTableId tableId, int? userId, bool includeAssigned = false, int? startRowNumber = null, int? endRowNumber = null,
            int? sortColumn = null, SortOrder sortOrder = SortOrder.NotSet, string filterText = null)
        {
            // The sort order is passed to the data access object as its byte value.
            return RunToListAdaptor(() => _dao.Select((int)tableId, userId, includeAssigned, startRowNumber, endRowNumber, sortColumn, (byte)sortOrder, filterText));
        }

        public ICollection<IUserField> Select() => RunToListAdaptor(() => _dao.Select());
        public IUserField SelectFirst(int id) => RunToAdaptor(() => _dao.SelectFirst(id));

        public DramevioDataType DataTypeDetectUpdate(int userFieldId) => (DramevioDataType)_dao.DataTypeDetectUpdate(userFieldId);

        public UserFieldDataTypeSwapResult ChangeDataType(int userFieldId, byte targetDataType, int modifiedUserId) =>
            (UserFieldDataTypeSwapResult)_dao.ChangeDataType(userFieldId, targetDataType, modifiedUserId);

        public bool IsDuplicateName(IUserField item, IUserFieldManager duplicationManager = null)
        {
            if (item.Name.IsNullOrEmpty()) return false;

            // The outer manager's Items are searched first, and, unlike the local search below,
            // the item's own Id is not excluded. Both names are upper-cased before they are
            // compared.
            var duplicateItem = duplicationManager?.Items.FirstOrDefault(o => string.Equals(o.Name.ToUpper(), item.Name.ToUpper(), StringComparison.CurrentCulture));
            //- use the outer workspace's list of items over the database

            if (duplicateItem == null)
            {
                duplicateItem = Items.FirstOrDefault(obj => obj.Id != item.Id && string.Equals(obj.Name.ToUpper(), item.Name.ToUpper(), StringComparison.CurrentCulture));
                if (duplicateItem == null)
                {
                    return false;
                }
            }
            // A match from either list reaches this line. If the outer list matches the item
            // itself, the result is false and the local Items are never searched: item 5 "Age"
            // against outer item 5 "AGE" returns false.
            return duplicateItem.Id != item.Id;
        }

        public bool CheckForDuplicateMergeFieldName(IUserField item)
        {
            if (item.MergeFieldName.IsNullOrEmpty()) return false;

            // This manager is created with lazy loading off, so its RunLazyLoading returns at
            // once. It only supplies RunToListAdaptor for the query below, and that query still
            // uses this manager's data access object.
            var uf = new UserFieldManager(_applicationDataManager, false);
            
            // A repeat check for the same item Id and merge-field name returns the stored result
            // without querying, even if the stored fields have changed since.
            if (_lastDupMergeFieldName == item.MergeFieldName && _lastDupMergeItemId == item.Id) return _lastDupMergeResult;

            _lastDupMergeFieldName = item.MergeFieldName;
            _lastDupMergeItemId = item.Id;
            var fieldsByMergeFieldName = uf.RunToListAdaptor(() => _dao.Select(mergeFieldName: item.MergeFieldName));

            // An Id of 0 is never a duplicate. A negative Id counts any match. A positive Id
            // counts only when the first match has a different Id, and only that first row is
            // compared. Id -1 with one match gives true; Id 7 whose first match is 7 gives false;
            // Id 7 whose first match is 9 gives true.
            _lastDupMergeResult = fieldsByMergeFieldName != null && fieldsByMergeFieldName.Count > 0 &&
                (item.Id < 0 || item.Id > 0 && fieldsByMergeFieldName.First().Id != item.Id);
            return _lastDupMergeResult;
        }

        public IUserField ItemByName(string name)
        {
            foreach (var userField in Items)
            {
                // The comparison ignores case under the current culture. The first match is
                // returned, and null is returned when nothing matches.
                if (string.Equals(name, userField.Name, StringComparison.CurrentCultureIgnoreCase))
                {
                    return userField;
                }
            }
            return null;
        }

        public void SortByName()
        {
            // OrderBy is deferred, so Items is copied into a new list first. Sorting Items
            // directly would be enumerated only after the Clear below and would add nothing back.
            var list = new List<IUserField>(Items).OrderBy(obj => obj.Name);
            Items.Clear();
            Items.AddRange(list);
        }

        protected override IBaseDataValidator<IUserField> GetDataValidator()
        {
            return new UserFieldValidator(this);
        }

        protected override void RunLazyLoading()
        {
            if (!_useLazyLoading) return;

            // If the application data manager is null, the null-conditional gives a false
            // condition. The else branch then queries, and the null-conditional there skips the
            // write.
            if (_applicationDataManager?.IsCacheAvailable(DramevioTableId.UserField) == true)
            {
                AddItems(_applicationDataManager.DeserialiseItemsFromFile<UserField>(DramevioTableId.UserField).ToList());
            }
            else
            {
                Select();
                // After Select(), each item in Items is cast to UserField and cloned with
                // Clone(true). The copies, not the live items, are written to the cache.
                var itemsToSerialize = Items.Select(item => ((UserField)item).Clone(true)).ToList();
                _applicationDataManager?.SerialiseItemsToFile(itemsToSerialize, DramevioTableId.UserField);
            }
        }
    }
}
