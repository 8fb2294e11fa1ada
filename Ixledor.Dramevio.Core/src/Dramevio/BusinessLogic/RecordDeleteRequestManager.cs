using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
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
	/// Provides access to RecordDeleteRequest data (RecordDeleteRequests table).
	/// </summary>
	public class RecordDeleteRequestManager :
		BaseBusinessObjectManager<IRecordDeleteRequest, RecordDeleteRequest, IRecordDeleteRequestSelectDto,
			IRecordDeleteRequestDto>, IRecordDeleteRequestManager
	{
		#region Instance variables

		/// <summary>
		/// Accesses data for this business object.
		/// </summary>
		private readonly IRecordDeleteRequestDao _dao;

		#endregion

		#region Constructor and initialization	

		/// <summary>
		/// Initializes a new instance of the <see cref="RecordDeleteRequestManager"/> class.
		/// </summary>
		public RecordDeleteRequestManager()
			: this(new RecordDeleteRequestDao(null), new RecordDeleteRequestAdaptor(), null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RecordDeleteRequestManager"/> class.
		/// </summary>
		/// <param name="userProxy">The user proxy.</param>
		/// <param name="dataProxy">The data proxy.</param>
		/// <param name="managerOptionMode">The manager option mode.</param>
		public RecordDeleteRequestManager(IUserProxy userProxy = null, IDataProxy dataProxy = null,
			ManagerOptionMode? managerOptionMode = null)
			: this(new RecordDeleteRequestDao(dataProxy), new RecordDeleteRequestAdaptor(), managerOptionMode, userProxy)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RecordDeleteRequestManager"/> class.
		/// </summary>
		/// <param name="dataProxy">The data proxy.</param>
		/// <param name="managerOptionMode">The manager option mode.</param>
		public RecordDeleteRequestManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new RecordDeleteRequestDao(dataProxy), new RecordDeleteRequestAdaptor(), managerOptionMode)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RecordDeleteRequestManager"/> class.
		/// </summary>
		/// <param name="dao">The DAO.</param>
		/// <param name="adaptor">The adaptor.</param>
		/// <param name="managerOptionMode">The manager option mode.</param>
		/// <param name="userProxy">The user proxy.</param>
		public RecordDeleteRequestManager(IRecordDeleteRequestDao dao,
			ICommonWorkspaceAdaptor<IRecordDeleteRequest, IRecordDeleteRequestSelectDto, IRecordDeleteRequestDto>
				adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			// The typed DAO is kept alongside the base class copy so the table-specific queries
			// below can be called without casting.
			_dao = dao;
			// TableId identifies this manager's table to the base class; it must be set here
			// because the base constructor has no table argument.
			TableId = (int)DramevioTableId.RecordDeleteRequests;
		}

		/// <summary>
		/// Selects records .
		/// </summary>
		/// <param name="id">The first identifier.</param>
		/// <returns></returns>
		public IRecordDeleteRequest SelectFirst(int id)
		{
			// RunToAdaptor converts the DAO result into the business interface through the adaptor
			// passed to the constructor.
			return RunToAdaptor(() => _dao.SelectFirst(id));
		}
		#endregion

		#region External Methods

		/// <summary>
		/// Selects records
		/// </summary>
		/// <param name="tableId">The table identifier.</param>
		/// <param name="recordId">The record identifier.</param>
		/// <param name="startRowNumber">The start row number.</param>
		/// <param name="endRowNumber">The end row number.</param>
		/// <returns></returns>
		public ICollection<IRecordDeleteRequest> Select(DramevioTableId tableId, int? recordId,
			int? startRowNumber, int? endRowNumber)
		{
			// Null row numbers are passed through unchanged to the DAO; the enum is cast to its
			// int table id for the query.
			return RunToListAdaptor(() => _dao.Select((int)tableId, recordId, startRowNumber, endRowNumber), false);
		}

		/// <summary>
		/// Selects the Single Record Delete Request Record
		/// </summary>
		/// <param name="tableId">The table identifier.</param>
		/// <param name="recordId">The record identifier.</param>
		/// <returns></returns>
		public IRecordDeleteRequest SelectByTableRecordId(DramevioTableId tableId, int recordId)
		{
			// Both row bounds are null, so the query is not limited to a range of rows.
			var result = RunToListAdaptor(() => _dao.Select((int)tableId, recordId, null, null), false);

			// Only the first match is returned when several requests exist for one record, and
			// null is returned when there are none.
			return result.Count > 0 ? result.First() : null;
		}

		/// <summary>
		/// Adds a new Request Record Delete For a Main Record specified by the tableId/recordId.
		/// </summary>
		/// <param name="userId">User Id.</param>
		/// <param name="tableId">The table identifier.</param>
		/// <param name="recordId">The record identifier.</param>
		/// <param name="reasonListItemId">The delete reason list item identifier.</param>
		/// <param name="comment">The comment.</param>
		/// <param name="machineName">Name of the machine.</param>
		/// <param name="recordName">The record name.</param>
		/// <param name="recordDetails">The record details.</param>
		public bool AddMainRecordDeleteRequest(int userId, DramevioTableId tableId, int recordId, int? reasonListItemId, string comment,
			string machineName, string recordName, string recordDetails)
		{
			// The insert workspace holds a new item; nothing is stored until Commit is called.
			var workspace = CreateWorkSpaceForInsert();

			workspace.Item.UserId = userId;
			workspace.Item.TableId = tableId;
			workspace.Item.RecordId = recordId;
			workspace.Item.Comment = comment;
			workspace.Item.DeleteReasonListItemId = reasonListItemId;
			// UserId is set a second time with the same value, so removing either assignment
			// leaves the result unchanged.
			workspace.Item.UserId = userId;
			workspace.Item.RequestedMachineName = machineName;
	        // Null name and details are replaced with placeholder text, so these columns are never
	        // stored as null from this method.
	        workspace.Item.RecordName = recordName != null ? recordName : "No name";
			workspace.Item.RecordDetails = recordDetails != null ? recordDetails : "No details";

			// The return value is Commit's result, so false means the request was not stored.
			return workspace.Commit();
		}

		/// <summary>
		/// Gets the record delete request counts by table identifier.
		/// </summary>
		/// <returns></returns>
		public ICollection<IRecordDeleteRequestCountByTableIdDto> GetRecordDeleteRequestCounts()
		{
			// Counts come from the common manager resolved through the IoC container, not from
			// this manager's DAO.
			return IoC.Resolve<IDramevioCommonManager>().GetRecordDeleteRequestCounts();
		}

		/// <summary>
		/// Bulks the delete.
		/// </summary>
		/// <param name="recordIdList">The record identifier list.</param>
		/// <returns></returns>
		public bool BulkDelete(string recordIdList)
		{
			// The id list is handed to the DAO as one string; the DAO decides its format and how
			// empty input is treated.
			return _dao.BulkDelete(recordIdList);
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Gets the data validator.
		/// </summary>
		/// <returns></returns>
		protected override IBaseDataValidator<IRecordDeleteRequest> GetDataValidator()
		{
			// A new validator is created on each call and given this manager.
			return new RecordDeleteRequestValidator(this);
		}

		#endregion
		

	}
}
