/*
 * Loads, looks up and saves the values that user fields hold for individual records, on top of the
 * common business object manager. Database reads go through the user field value DAO with id
 * filters turned into comma-separated strings. The rows are then adapted into business objects,
 * either as a fresh list or merged into the list already loaded. The lookup methods search the
 * loaded Items in memory and see only what an earlier select brought in. Changes go through
 * workspaces from the base manager, while single inserts can go straight to the DAO with optional
 * document XML.
 */
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class UserFieldValueManager : BaseBusinessObjectManager<IUserFieldValue, UserFieldValue, IUserFieldValueSelectDto, IUserFieldValueDto>, IUserFieldValueManager
    {
        /// <summary>
        /// Held with its own type so this manager can call the filtered, per-record, SelectFirst
        /// and SuperInsert queries directly.
        /// </summary>
        private readonly IUserFieldValueDao _dao;

        /// <summary>
        /// Builds the DAO with a null data proxy and a fresh adaptor.
        /// </summary>
        public UserFieldValueManager()
            : this(new UserFieldValueDao(null), new UserFieldValueAdaptor())
        {
        }

        public UserFieldValueManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new UserFieldValueDao(dataProxy), new UserFieldValueAdaptor(), managerOptionMode)
        {
        }

        public UserFieldValueManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new UserFieldValueDao(dataProxy), new UserFieldValueAdaptor(), managerOptionMode, userProxy)
        {
        }

        public UserFieldValueManager(IUserFieldValueDao dao, ICommonWorkspaceAdaptor<IUserFieldValue, IUserFieldValueSelectDto, IUserFieldValueDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // The manager's own TableId is fixed to the user fields table. The table that a value
            // belongs to is stored separately on each item.
            TableId = (int)DramevioTableId.UserFields;
        }

        /// <summary>
        /// A null tableId stays null after the int? cast. With mergeToList set, the rows go through
        /// RunToListAdaptorWithMerge instead of RunToListAdaptor, and the two paths differ only in
        /// that call and its flag.
        /// </summary>
        public ICollection<IUserFieldValue> Select(int? userId, DramevioTableId? tableId, IEnumerable<int> userFieldIdList, IEnumerable<int> recordIdList, bool mergeFieldOnly, bool includeAssociatedRecordName, bool requiresVerification, bool mergeToList = false)
        {
            var recordIdString = ListHelper.ConvertIntListToCommaString(recordIdList);
            var userFieldIdString = ListHelper.ConvertIntListToCommaString(userFieldIdList);

            if (mergeToList)
                return RunToListAdaptorWithMerge(() => _dao.Select(userId, (int?)tableId, userFieldIdString, recordIdString, mergeFieldOnly, includeAssociatedRecordName, requiresVerification), true);

            return RunToListAdaptor(() => _dao.Select(userId, (int?)tableId, userFieldIdString, recordIdString, mergeFieldOnly, includeAssociatedRecordName, requiresVerification), false);
        }

        /// <summary>
        /// Same choice between the merge and plain list paths as the filtered Select, but the DAO
        /// is asked for every value of one record in one table.
        /// </summary>
        public ICollection<IUserFieldValue> Select(int? userId, DramevioTableId tableId, int recordId, bool mergeToList = false)
        {
            if (mergeToList)
                return RunToListAdaptorWithMerge(() => _dao.SelectForRecord(userId, tableId, recordId), true);

            return RunToListAdaptor(() => _dao.SelectForRecord(userId, tableId, recordId), false);
        }


        /// <summary>
        /// Passes no user, table, field or record filter, so every value needing verification is
        /// requested, with associated record names included.
        /// </summary>
        public ICollection<IUserFieldValue> SelectRequiresVerification()
        {
            return Select(userId: null, tableId: null, userFieldIdList: null, recordIdList: null, mergeFieldOnly: false, includeAssociatedRecordName: true, requiresVerification: true);
        }

        /// <summary>
        /// Searches only the loaded Items. It returns null when Items is null or nothing matches,
        /// and the first match when several items share the keys.
        /// </summary>
        public IUserFieldValue GetRecordValueForUserField(int userFieldId, DramevioTableId tableId, int recordId)
        {
            return Items?.FirstOrDefault(i => i.UserFieldId == userFieldId && i.RecordId == recordId && i.TableId == tableId);
        }

        /// <summary>
        /// Returns a user field value
        /// </summary>
        /// <param name="tableId">The id of the table</param>
        /// <param name="recordId">The id of the record in a particular table</param>
        /// <param name="userFieldId">The id of the user field</param>
        public IUserFieldValue ItemByTableRecordUserFieldId(DramevioTableId tableId, int recordId, int userFieldId)
        {
            // Applies the same match as GetRecordValueForUserField with the keys in another order,
            // and makes no database call.
            return Items?.FirstOrDefault(i => i.TableId == tableId && i.RecordId == recordId && i.UserFieldId == userFieldId);
        }

        /// <summary>
        /// Unlike the in-memory lookups, this runs a database select narrowed to one table, one
        /// record and one field, passing customFieldId as the user field id. It returns null when
        /// no row comes back.
        /// </summary>
        public IUserFieldValue SelectValueByRecordTableAndCustomFieldId(DramevioTableId tableId, int recordId, int customFieldId)
        {
            return Select(userId: null, tableId: tableId, userFieldIdList: new[] { customFieldId }, recordIdList: new[] { recordId }, mergeFieldOnly: false, includeAssociatedRecordName: false, requiresVerification: false).FirstOrDefault();
        }

        /// <summary>
        /// With no id, a new insert workspace is made and stamped with the given keys and data
        /// type. With an id, an existing workspace for it is returned untouched. Otherwise the item
        /// is looked up and, if found, opened for modification and stamped with the arguments; if
        /// not found, null is returned. For example, id 12 with no open workspace and no item 12
        /// loaded gives null.
        /// </summary>
        public IWorkspace<IUserFieldValue> GetOrCreateWorkspaceForItemById(int? id, int userFieldId, DramevioTableId tableId, int recordId, DramevioDataType dataType)
        {
            var workspace = !id.HasValue ? null : GetWorkSpaceByWorkItemId(id.Value);

            if (!id.HasValue)
            {
                workspace = CreateWorkSpaceForInsert();
                workspace.Item.UserFieldId = userFieldId;
                workspace.Item.TableId = tableId;
                workspace.Item.RecordId = recordId;
                workspace.Item.DataType = dataType;
            }

            // The workspace can be null here only when an id was given, because the insert path
            // has already dereferenced its workspace. That makes id.Value safe below.
            if (workspace == null)
            {
                var item = ItemById(id.Value);

                if (item == null)
                    return null;

                workspace = CreateWorkSpaceForModification(item);
                workspace.Item.UserFieldId = userFieldId;
                workspace.Item.TableId = tableId;
                workspace.Item.RecordId = recordId;
                workspace.Item.DataType = dataType;
            }

            return workspace;
        }

        public IUserFieldValue SelectFirst(int id)
        {
            // Reads a single value by id from the DAO and adapts it into a business object.
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Goes straight to the DAO without a workspace. The value is converted with a new adaptor
        /// and sent as an insert marked as a user change. The document, if any, is wrapped in a
        /// one-item list for the XML parameter, and the DAO's int result is returned.
        /// </summary>
        public int SuperInsert(IUserFieldValue userFieldValue, ISingleInsertDocumentObject documentXmlData)
        {
            var adaptor = new UserFieldValueAdaptor();
            var singleInsertDocumentObjectList = documentXmlData == null ? null : new List<ISingleInsertDocumentObject> { documentXmlData };
            return _dao.SuperInsert(adaptor.CreateDataTransferObject(userFieldValue), (byte)UpdateType.Insert, (byte)ChangeType.UserChanged, singleInsertDocumentObjectList.ToXmlSqlParameter());
        }

        /// <summary>
        /// Gives the validator a reference to this manager.
        /// </summary>
        protected override IBaseDataValidator<IUserFieldValue> GetDataValidator()
        {
            return new UserFieldValueValidator(this);
        }
    }
}
