/*
 * Manages links between record groups and records in other tables; a link is keyed by a table id
 * and a record id. Single links are added through a base-class insert workspace, and the result of
 * Commit is returned. Deletes, bulk inserts, bulk flagging, multi-record inserts and favourite
 * toggles go straight to the DAO. Integer lists are flattened to comma-separated strings before
 * they reach it. The constructor fixes TableId for the base manager, and GetDataValidator supplies
 * a validator built on this instance.
 */
namespace Ixledor.Dramevio.BusinessLogic
{
    using System.Collections.Generic;

    using Ixledor.Common.Adaptors;
    using Ixledor.Common.Interfaces;
    using Ixledor.Common.Interfaces.Adaptors;
    using Ixledor.Common.Interfaces.BusinessObjects;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Common.Interfaces.Managers;
	using Ixledor.Common.Interfaces.Validators;
	using Ixledor.Common.Lib.Constants;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Common.Lib.Helpers;
    using Ixledor.Common.Managers;
    using Ixledor.Dramevio.Adaptors;
    using Ixledor.Dramevio.BusinessLogic;
    using Ixledor.Dramevio.BusinessObjects;
    using Ixledor.Dramevio.DataAccessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
	using Ixledor.Dramevio.Lib.Common;
	using Ixledor.Dramevio.Validators;
	using Ixledor.Common.BusinessObjects;

    public class RecordGroupLinkManager : BaseBusinessObjectManager<IRecordGroupLink, RecordGroupLink, IRecordGroupLinkSelectDto, IRecordGroupLinkDto>, IRecordGroupLinkManager
    {
        private IRecordGroupLinkDao _dao;

        public RecordGroupLinkManager() :
            this(new RecordGroupLinkDao(), new RecordGroupLinkAdaptor(), null, null)
        {
        }

        public RecordGroupLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) :
            this(new RecordGroupLinkDao(dataProxy), new RecordGroupLinkAdaptor(), managerOptionMode, null)
        {
        }

        public RecordGroupLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) :
            this(new RecordGroupLinkDao(dataProxy), new RecordGroupLinkAdaptor(), managerOptionMode, userProxy)
        {
        }

        public RecordGroupLinkManager(IRecordGroupLinkDao dao, ICommonWorkspaceAdaptor<IRecordGroupLink, IRecordGroupLinkSelectDto, IRecordGroupLinkDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) :
            base(dao, adaptor, managerOptionMode, userProxy)
        {
            this._dao = dao;
            // TableId tells the base manager which table this manager handles. It is assigned
            // after the base constructor has run, so code in that constructor still sees the value
            // TableId had before this assignment.
            this.TableId = (int) DramevioTableId.RecordGroupLink;
        }

        public ICollection<IRecordGroupLink> Select(int? id = null, int? recordGroupId = null, bool nonStandard = false, int? ownerUserId = null, DramevioTableId? tableId = null, int? recordId = null)
        {
            // isApi is true whenever the base manager has an ApiIntegrationId and is sent to the
            // DAO alongside the filters. Casting tableId to int? keeps a null tableId null, so no
            // table filter is applied.
            bool isApi = ApiIntegrationId.HasValue;
            return this.RunToListAdaptor(() => this._dao.Select(id, recordGroupId, nonStandard, ownerUserId, (int?)tableId, recordId, isApi));
        }

		public bool DeleteLink(int recordGroupId, DramevioTableId tableId, int recordId)
		{
			// Any exception from the DAO delete is caught and reported as false, so callers learn
			// only that it failed, not why. The DTO carries only the three key values.
			try
			{
				_dao.Delete(new RecordGroupLinkDto()
				{
					RecordId = recordId,
					TableId = (int)tableId,
					RecordGroupId = recordGroupId
				});

				return true;
			}
			catch
			{
				return false;
			}
        }

        public int BulkInsert(int? recordGroupId, DramevioTableId tableId, IEnumerable<int> recordIdList, IEnumerable<int> recordGroupIdList)
        {
            // Both id lists become comma-separated strings. The creating user id comes from the
            // static user proxy's current user, not from a proxy passed to this manager.
            return _dao.BulkInsert(recordGroupId, ((int)tableId), ListHelper.ConvertIntListToCommaString(recordIdList), ListHelper.ConvertIntListToCommaString(recordGroupIdList), StaticUserProxy.UserProxy.User.Id);
        }

        public bool BulkDelete(string recordLinkIds)
        {
            // The id string goes to the DAO unchanged, so the caller must supply it in the format
            // the DAO expects.
            return _dao.BulkDelete(recordLinkIds);
        }

        public bool BulkFlagGroup(int recordGroupId, IEnumerable<int> recordLinkIds, SearchResultStatus flag)
        {
            // The flag enum is narrowed to a byte for the DAO call, and the link ids are joined
            // into one comma-separated string.
            return _dao.BulkFlagGroup(recordGroupId, ListHelper.ConvertIntListToCommaString(recordLinkIds), (byte)flag);
        }

        /// <summary>
        /// Inserts one link through a new insert workspace and returns the result of Commit. Assign
        /// and remove rights are always granted, while CanFlag and IsHidden keep whatever value the
        /// workspace item starts with.
        /// </summary>
        public bool AddLink(int recordGroupId, DramevioTableId tableId, int recordId, string recordGroupName, RecordGroupRecordType recordType)
        {
            var wsp = CreateWorkSpaceForInsert();
            wsp.Item.RecordGroupId = recordGroupId;
            wsp.Item.RecordId = recordId;
            wsp.Item.TableId = tableId;
            wsp.Item.RecordGroupName = recordGroupName;
            wsp.Item.CanAssign = true;
            wsp.Item.CanRemove = true;
            wsp.Item.RecordType = recordType;
            return wsp.Commit();
        }

        /// <summary>
        /// Unlike the other overload, this copies the name and all four permission flags from the
        /// group instead of granting them.
        /// </summary>
        public bool AddLink(IRecordGroup recordGroup, DramevioTableId tableId, int recordId)
        {
            var wsp = CreateWorkSpaceForInsert();
            wsp.Item.RecordGroupId = recordGroup.Id;
            wsp.Item.RecordId = recordId;
            wsp.Item.TableId = tableId;
            wsp.Item.RecordGroupName = recordGroup.Name;
            wsp.Item.CanAssign = recordGroup.CanAssign;
            wsp.Item.CanRemove = recordGroup.CanRemove;
            wsp.Item.CanFlag = recordGroup.CanFlag;
            wsp.Item.IsHidden = recordGroup.IsHidden;
            // The record type comes from ownership: for example, OwnerUserId 42 gives Standard and
            // a null OwnerUserId gives SearchResult.
            wsp.Item.RecordType = recordGroup.OwnerUserId.HasValue ? RecordGroupRecordType.Standard : RecordGroupRecordType.SearchResult;
            return wsp.Commit();
        }

        public ICollection<IRecordIdList> RecordGroupLinkMultiRecordInsert(int recordGroupId, IEnumerable<int> recordIdList, int createdUserId, byte? flag)
        {
            // The DAO's result is returned directly, without the adaptor runner, and a null flag
            // is passed through as it is.
            return this._dao.RecordGroupLinkMultiRecordInsert(recordGroupId, ListHelper.ConvertIntListToCommaString(recordIdList), createdUserId, flag);
        }

		public bool ToggleFavourite(int userId, DramevioTableId tableId, int recordId, bool makeFavourite)
		{
			// makeFavourite decides whether the favourite is set or cleared for this user, table
			// and record.
			return _dao.ToggleFavourite(userId, (int)tableId, recordId, makeFavourite);
		}

		protected override IBaseDataValidator<IRecordGroupLink> GetDataValidator()
		{
			// A new validator is built around this manager instance each time the base asks for
			// one.
			return new RecordGroupLinkValidator(this);
		}
	}
}
