using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
	/// <summary>
	/// Provides access to RecordLinks data (RecordLinks table).
	/// </summary>
	public class RecordLinkManager :
		BaseBusinessObjectManager<IRecordLink, RecordLink, IRecordLinkSelectDto, IRecordLinkDto>,
		IRecordLinkManager
	{
		#region Instance variables

		/// <summary>
		/// Accesses data for this business object.
		/// </summary>
		private readonly IRecordLinkDao _dao;

		#endregion

		#region Constructor and initialization	

		/// <summary>
		/// Initializes a new instance of the <see cref="RecordLinkManager"/> class.
		/// </summary>
		public RecordLinkManager()
			: this(new RecordLinkDao(null), new RecordLinkAdaptor(), null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RecordLinkManager"/> class.
		/// </summary>
		/// <param name="userProxy">The user proxy.</param>
		/// <param name="dataProxy">The data proxy.</param>
		/// <param name="managerOptionMode">The manager option mode.</param>
		public RecordLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new RecordLinkDao(dataProxy), new RecordLinkAdaptor(), managerOptionMode, userProxy)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RecordLinkManager"/> class.
		/// </summary>
		/// <param name="dataProxy">The data proxy.</param>
		/// <param name="managerOptionMode">The manager option mode.</param>
		public RecordLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new RecordLinkDao(dataProxy), new RecordLinkAdaptor(), managerOptionMode)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RecordLinkManager"/> class.
		/// </summary>
		/// <param name="dao">The DAO.</param>
		/// <param name="adaptor">The adaptor.</param>
		/// <param name="managerOptionMode">The manager option mode.</param>
		/// <param name="userProxy">The user proxy.</param>
		public RecordLinkManager(IRecordLinkDao dao, ICommonWorkspaceAdaptor<IRecordLink, IRecordLinkSelectDto, IRecordLinkDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			// The typed DAO is kept so the filter, bulk update and list delete below can reach it
			// directly.
			_dao = dao;
			// TableId tells the base class which table this manager serves.
			TableId = (int)DramevioTableId.RecordLinks;
		}
		#endregion

		#region External Methods

		/// <summary>
		/// Selects records
		/// </summary>
		/// <param name="recordType">Type of the record.</param>
		/// <param name="targetTableId">The target table identifier.</param>
		/// <param name="targetRecordId">The target record identifier.</param>
		/// <returns></returns>
		public ICollection<IRecordLink> Select(RecordLinkRecordType? recordType, DramevioTableId? targetTableId, int? targetRecordId)
		{
			// Each null filter stays null, which the DAO receives as "no filter"; a set record
			// type is narrowed to byte and a table id to int.
			return RunToListAdaptor(() => _dao.Select(recordType.HasValue ? (byte?)recordType : null, targetTableId.HasValue ? (int?)targetTableId : null, targetRecordId), false);
		}

		/// <summary>
		/// Selects records
		/// </summary>
		/// <param name="id">The first identifier.</param>
		/// <returns></returns>
		public IRecordLink SelectFirst(int id)
		{
			// The DAO row is converted to the business interface through the adaptor.
			return RunToAdaptor(() => _dao.SelectFirst(id));
		}

		/// <summary>
		/// Creates a RecordLink instance and commits it to the data store.
		/// </summary>
		/// <param name="targetTableId">Id of table that record is linked to.</param>
		/// <param name="targetRecordId">Record ID of record linked to.</param>
		/// <param name="linkedTableId">Id of table for this item.</param>
		/// <param name="linkedRecordId">Record ID of the current item.</param>
		/// <param name="linkedRecordType">Type of the link.</param>
		/// <param name="isFullCommit">If true, do save the record link in the database.</param>
		/// <returns></returns>
		public IRecordLink AddLink(DramevioTableId targetTableId, int targetRecordId, DramevioTableId linkedTableId, int linkedRecordId, RecordLinkRecordType linkedRecordType, bool isFullCommit = true)
		{
			// Do not add duplicates to the database.
			if (LinkExists(targetTableId, targetRecordId, linkedTableId, linkedRecordId, linkedRecordType))
			{
				// Null is returned both for a duplicate and for a failed commit, so callers cannot
				// tell the two apart.
				return null;
			}

			// Fields are set only after the duplicate check, so no insert workspace is created for
			// an existing link.
			var workspace = CreateWorkSpaceForInsert();

			workspace.Item.TargetTableId = targetTableId;
			workspace.Item.TargetRecordId = targetRecordId;
			workspace.Item.LinkedTableId = linkedTableId;
			workspace.Item.LinkedRecordId = linkedRecordId;
			workspace.Item.RecordType = linkedRecordType;

			if (isFullCommit)
			{
				// Commit failure yields null; on success the committed item is returned.
				return !workspace.Commit() ? null : workspace.Item;
			}
			else
			{
				// With isFullCommit false the item is passed to CommitNonSave and returned without
				// Commit being called.
				CommitNonSave(workspace);
				return workspace.Item;
			}
		}

		/// <summary>
		/// Check if matching link exists.
		/// </summary>
		/// <param name="targetTableId">Id of table that record is linked to.</param>
		/// <param name="targetRecordId">Record ID of record linked to.</param>
		/// <param name="linkedTableId">Id of table for this item.</param>
		/// <param name="linkedRecordId">Record ID of the current item.</param>
		/// <param name="linkedRecordType">Type of the link.</param>
		/// <returns></returns>
		public bool LinkExists(DramevioTableId targetTableId, int targetRecordId, DramevioTableId linkedTableId, int linkedRecordId, RecordLinkRecordType linkedRecordType)
		{
			// Only links already loaded in Items are checked, not the database, so a matching row
			// that was never loaded is not detected.
			foreach (var item in Items)
			{
				// A link matches only when all five fields are equal; the same pair with a
				// different record type counts as a different link.
				if (item.TargetTableId == targetTableId
								&& item.TargetRecordId == targetRecordId
								&& item.LinkedTableId == linkedTableId
								&& item.LinkedRecordId == linkedRecordId
								&& item.RecordType == linkedRecordType)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Deletes the by record identifier list.
		/// </summary>
		/// <param name="recordIdList">The record identifier list.</param>
		/// <returns></returns>
		public bool DeleteByRecordIdList(IEnumerable<int> recordIdList)
		{
			// The ids are joined into one comma-separated string because the DAO takes them as a
			// single parameter.
			return _dao.DeleteByRecordIdList(ListHelper.ConvertIntListToCommaString(recordIdList));
		}

		/// <summary>
		/// Bulks the update.
		/// </summary>
		/// <param name="targetRecordId">The target record identifier.</param>
		/// <param name="targetTableId">The target table identifier.</param>
		/// <param name="linkedTableId">The linked table identifier.</param>
		/// <param name="jobIdList">The job identifier list.</param>
		/// <param name="recordType">Type of the record.</param>
		/// <param name="createdUserId">The created user identifier.</param>
		/// <returns></returns>
		public bool BulkUpdate(int targetRecordId, DramevioTableId targetTableId, DramevioTableId linkedTableId, IEnumerable<int> jobIdList, RecordLinkRecordType recordType, int createdUserId)
		{
			// Enums are cast to the int and byte types the DAO expects, and the job ids are sent
			// as one comma-separated string.
			return _dao.BulkUpdate(targetRecordId,
				(int)targetTableId, (int)linkedTableId,
				ListHelper.ConvertIntListToCommaString(jobIdList),
				(byte)recordType, createdUserId);
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Gets the data validator.
		/// </summary>
		/// <returns></returns>
		protected override IBaseDataValidator<IRecordLink> GetDataValidator()
		{
			// A new validator is created on each call and given this manager.
			return new RecordLinkValidator(this);
		}

		#endregion
	}
}
