using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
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
	/// Provides access to RecordForwarding data (RecordForwarding table).
	/// </summary>
	public class RecordForwardingManager :
		BaseBusinessObjectManager<IRecordForwarding, RecordForwarding, IRecordForwardingSelectDto,
			IRecordForwardingDto>, IRecordForwardingManager
	{
		#region Instance variables

		/// <summary>
		/// Accesses data for this business object.
		/// </summary>
		private readonly IRecordForwardingDao _dao;

		#endregion

		#region Constructor and initialization	

		/// <summary>
		/// Initializes a new instance of the <see cref="RecordForwardingManager"/> class.
		/// </summary>
		public RecordForwardingManager()
			: this(new RecordForwardingDao(null), new RecordForwardingAdaptor(), null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RecordForwardingManager"/> class.
		/// </summary>
		/// <param name="userProxy">The user proxy.</param>
		/// <param name="dataProxy">The data proxy.</param>
		/// <param name="managerOptionMode">The manager option mode.</param>
		public RecordForwardingManager(IUserProxy userProxy = null, IDataProxy dataProxy = null,
			ManagerOptionMode? managerOptionMode = null)
			: this(new RecordForwardingDao(dataProxy), new RecordForwardingAdaptor(), managerOptionMode, userProxy)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RecordForwardingManager"/> class.
		/// </summary>
		/// <param name="dataProxy">The data proxy.</param>
		/// <param name="managerOptionMode">The manager option mode.</param>
		public RecordForwardingManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new RecordForwardingDao(dataProxy), new RecordForwardingAdaptor(), managerOptionMode)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RecordForwardingManager"/> class.
		/// </summary>
		/// <param name="dao">The DAO.</param>
		/// <param name="adaptor">The adaptor.</param>
		/// <param name="managerOptionMode">The manager option mode.</param>
		/// <param name="userProxy">The user proxy.</param>
		public RecordForwardingManager(IRecordForwardingDao dao,
			ICommonWorkspaceAdaptor<IRecordForwarding, IRecordForwardingSelectDto, IRecordForwardingDto> adaptor = null,
			ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			// The typed DAO is kept so the source-record query below can be called without
			// casting.
			_dao = dao;
			// TableId tells the base class which table this manager serves.
			TableId = (int)DramevioTableId.RecordForwarding;
		}

		/// <summary>
		/// Selects records
		/// </summary>
		/// <param name="id">The first identifier.</param>
		/// <returns></returns>
		public IRecordForwarding SelectFirst(int id)
		{
			// The DAO row is converted to the business interface through the adaptor.
			return RunToAdaptor(() => _dao.SelectFirst(id));
		}

		#endregion

		#region External Methods

		/// <summary>
		/// Selects the specified source table identifier.
		/// </summary>
		/// <param name="sourceTableId">The source table identifier.</param>
		/// <param name="sourceRecordId">The source record identifier.</param>
		/// <returns></returns>
		public ICollection<IRecordForwarding> Select(DramevioTableId sourceTableId, int sourceRecordId)
		{
			// Returns every forwarding row for the source record, cast from the enum to its int
			// table id.
			return RunToListAdaptor(() => _dao.Select((int)sourceTableId, sourceRecordId), false);
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Gets the data validator.
		/// </summary>
		/// <returns></returns>
		protected override IBaseDataValidator<IRecordForwarding> GetDataValidator()
		{
			// A new validator is created on each call and given this manager.
			return new RecordForwardingValidator(this);
		}

		#endregion
		

	}
}
