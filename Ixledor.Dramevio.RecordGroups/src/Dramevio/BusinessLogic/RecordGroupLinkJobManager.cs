/*
 * Reads record group link job rows from a DAO and turns them into business objects. The
 * constructors either build a DAO and adaptor or take them from the caller, then pass both to the
 * generic base manager. The DAO is also kept in a typed field so the query methods can call its
 * own Select overloads. Each query method passes a deferred DAO call to a base-class runner.
 * Select picks the merging runner or the plain runner according to its merge flag.
 */
using Ixledor.Common.Interfaces;
using Ixledor.Dramevio.DataAccessObjects;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Common.Lib.Constants;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Common.Managers;
    using Ixledor.Dramevio.Adaptors;
    using Ixledor.Dramevio.BusinessObjects;

    public class RecordGroupLinkJobManager : BaseBusinessObjectManager<IRecordGroupLinkJob, RecordGroupLinkJob, IRecordGroupLinkJobSelectDto>, IRecordGroupLinkJobManager{

        /// <summary>
        /// This is the same instance given to the base constructor, kept under its specific
        /// interface so Select and SelectBasic can reach DAO methods the base type does not expose.
        /// </summary>
        private readonly IRecordGroupLinkJobDao _dao;

		public RecordGroupLinkJobManager() :
			this(new RecordGroupLinkJobDao(), new RecordGroupLinkJobAdaptor(), null, null)
		{
		}

		public RecordGroupLinkJobManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) :
			this(new RecordGroupLinkJobDao(dataProxy), new RecordGroupLinkJobAdaptor(), managerOptionMode, null)
		{
		}

		public RecordGroupLinkJobManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) :
			this(new RecordGroupLinkJobDao(dataProxy), new RecordGroupLinkJobAdaptor(), managerOptionMode, userProxy)
		{
		}

		/// <summary>
		/// Every other constructor ends here. When it is called directly the caller supplies the
		/// DAO, and a null adaptor is passed on to the base as it is.
		/// </summary>
		public RecordGroupLinkJobManager(IRecordGroupLinkJobDao dao, IAdaptor<IRecordGroupLinkJob, IRecordGroupLinkJobSelectDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) :
			base(dao, adaptor, managerOptionMode, userProxy)
		{
            _dao = dao;
        }

		/// <summary>
		/// The parameter object is read inside the delegate, so a null parameters argument fails
		/// only when the runner invokes the query. The row bounds are passed through as given.
		/// </summary>
		public ICollection<IRecordGroupLinkJob> Select(IRecordGroupLinkParameters parameters, int? currencyId, int? startRowNumber = null, int? endRowNumber = null, bool merge = false)
		{
			// Both branches send identical arguments to the DAO and differ only in which base
			// runner processes the result.
			if (merge)
			{
				// A null FlagOption is sent as the integer value of Option1, so the DAO always
				// gets a number. SearchLastAccessedDateTime stays null unless the parameters'
				// HasNewRecordFlag is set.
				return RunToListAdaptorWithMerge(() => _dao.Select(
					parameters.RecordGroupId,
					parameters.Id,
					parameters.RecordId,
					currencyId,
					startRowNumber,
					endRowNumber,
					parameters.FlagIds,
					(int)(parameters.FlagOption ?? SearchValueType.Option1),
					parameters.SortColumn,
					(int)parameters.SortOrder,
                    parameters.SearchLastAccessedDateTime
                ));
            }

			return RunToListAdaptor(() => _dao.Select(
				parameters.RecordGroupId,
				parameters.Id,
				parameters.RecordId,
				currencyId,
				startRowNumber,
				endRowNumber,
                parameters.FlagIds,
                (int)(parameters.FlagOption ?? SearchValueType.Option1), 
                parameters.SortColumn,
				(int)parameters.SortOrder,
                parameters.SearchLastAccessedDateTime
            ));
        }

		/// <summary>
		/// SelectBasic filters on the record group id alone, with no paging, sorting or flag
		/// filters.
		/// </summary>
		public ICollection<IRecordGroupLinkJob> SelectBasic(int recordGroupId)
		{
			return RunToListAdaptor(() => _dao.SelectBasic(recordGroupId));
		}
	}
}
