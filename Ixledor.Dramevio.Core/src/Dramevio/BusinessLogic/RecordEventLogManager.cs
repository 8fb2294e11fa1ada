using System;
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
	/// Provides access to RecordEventLogs data (RecordEventLogs table).
	/// </summary>
	public class RecordEventLogManager :
		BaseBusinessObjectManager<IRecordEventLog, RecordEventLog, IRecordEventLogSelectDto, IRecordEventLogDto>,
		IRecordEventLogManager
	{
		#region Instance variables

		/// <summary>
		/// Accesses data for this business object.
		/// </summary>
		private IRecordEventLogDao _dao;

		#endregion

		#region Constructor and initialization	

		/// <summary>
		/// Initializes a new instance of the <see cref="RecordEventLogManager"/> class.
		/// </summary>
		public RecordEventLogManager()
			: this(new RecordEventLogDao(null), new RecordEventLogAdaptor(), null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RecordEventLogManager"/> class.
		/// </summary>
		/// <param name="userProxy">The user proxy.</param>
		/// <param name="dataProxy">The data proxy.</param>
		/// <param name="managerOptionMode">The manager option mode.</param>
		public RecordEventLogManager(IUserProxy userProxy = null, IDataProxy dataProxy = null,
			ManagerOptionMode? managerOptionMode = null)
			: this(new RecordEventLogDao(dataProxy), new RecordEventLogAdaptor(), managerOptionMode, userProxy)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RecordEventLogManager"/> class.
		/// </summary>
		/// <param name="dataProxy">The data proxy.</param>
		/// <param name="managerOptionMode">The manager option mode.</param>
		public RecordEventLogManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new RecordEventLogDao(dataProxy), new RecordEventLogAdaptor(), managerOptionMode)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RecordEventLogManager"/> class.
		/// </summary>
		/// <param name="dao">The DAO.</param>
		/// <param name="adaptor">The adaptor.</param>
		/// <param name="managerOptionMode">The manager option mode.</param>
		/// <param name="userProxy">The user proxy.</param>
		public RecordEventLogManager(IRecordEventLogDao dao,
			ICommonWorkspaceAdaptor<IRecordEventLog, IRecordEventLogSelectDto, IRecordEventLogDto> adaptor = null,
			ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			// The typed DAO is kept so the date-range query below can be called without casting.
			_dao = dao;
			// TableId tells the base class which table this manager serves.
			TableId = (int)DramevioTableId.RecordEventLogs;
		}

		/// <summary>
		/// Selects records .
		/// </summary>
		/// <param name="id">The first identifier.</param>
		/// <returns></returns>
		public IRecordEventLog SelectFirst(int id)
		{
			// The DAO row is converted to the business interface through the adaptor.
			return RunToAdaptor(() => _dao.SelectFirst(id));
		}
        #endregion

        #region External Methods

        /// <summary>
        /// Selects records
        /// </summary>
        /// <param name="tableId">The table identifier.</param>
        /// <param name="recordId">The record identifier.</param>
        /// <param name="fromDate">The start date.</param>
        /// <param name="toDate">The end date.</param>
        /// <returns></returns>
        public ICollection<IRecordEventLog> Select(int tableId, int recordId, DateTime fromDate, DateTime toDate)
		{
			// The date bounds are passed to the DAO unchanged; whether they are inclusive depends
			// on the DAO query.
			return RunToListAdaptor(() => _dao.Select(tableId, recordId, fromDate, toDate), false);
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Gets the data validator.
		/// </summary>
		/// <returns></returns>
		protected override IBaseDataValidator<IRecordEventLog> GetDataValidator()
		{
			// A new validator is created on each call and given this manager.
			return new RecordEventLogValidator(this);
		}

		#endregion
		

	}
}
