/*
 * Reads record group link placement rows, using the same link filter object as the link job
 * queries. The constructors build or accept a DAO and adaptor for the generic base manager and
 * keep the DAO in a typed field. Select flattens the filter object into positional DAO arguments.
 * It then hands the deferred call to the merging runner or the plain runner, chosen by the merge
 * flag. SelectBasic asks only for the rows of one record group.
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

    public class RecordGroupLinkPlacementManager : BaseBusinessObjectManager<IRecordGroupLinkPlacement, RecordGroupLinkPlacement, IRecordGroupLinkPlacementSelectDto>, IRecordGroupLinkPlacementManager{

        /// <summary>
        /// This is the same instance given to the base constructor, kept under its
        /// placement-specific interface for the two query methods.
        /// </summary>
        private readonly IRecordGroupLinkPlacementDao _dao;

		public RecordGroupLinkPlacementManager() :
			this(new RecordGroupLinkPlacementDao(), new RecordGroupLinkPlacementAdaptor(), null, null)
		{
		}

		public RecordGroupLinkPlacementManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) :
			this(new RecordGroupLinkPlacementDao(dataProxy), new RecordGroupLinkPlacementAdaptor(), managerOptionMode, null)
		{
		}

		public RecordGroupLinkPlacementManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) :
			this(new RecordGroupLinkPlacementDao(dataProxy), new RecordGroupLinkPlacementAdaptor(), managerOptionMode, userProxy)
		{
		}

		/// <summary>
		/// Every other constructor ends here. A null adaptor is passed on to the base as it is, and
		/// the DAO is stored for the query methods.
		/// </summary>
		public RecordGroupLinkPlacementManager(IRecordGroupLinkPlacementDao dao, IAdaptor<IRecordGroupLinkPlacement, IRecordGroupLinkPlacementSelectDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) :
			base(dao, adaptor, managerOptionMode, userProxy)
		{
            _dao = dao;
        }

		/// <summary>
		/// The parameters are read only when the runner invokes the delegate. A null FlagOption
		/// becomes Option1's integer value, and the sort order is cast to int.
		/// </summary>
		public ICollection<IRecordGroupLinkPlacement> Select(IRecordGroupLinkParameters parameters, int? currencyId, int? startRowNumber = null, int? endRowNumber = null, bool merge = false)
		{
			// The merge flag chooses only the base runner; the DAO call is the same in both
			// branches.
			if (merge)
			{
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

			// The last-accessed filter is non-null only when the parameters' HasNewRecordFlag is
			// set.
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
		/// Filters by record group id only, with no paging, sorting or flag filters.
		/// </summary>
		public ICollection<IRecordGroupLinkPlacement> SelectBasic(int recordGroupId)
		{
			return RunToListAdaptor(() => _dao.SelectBasic(recordGroupId));
		}
	}
}
