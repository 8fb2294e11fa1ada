using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;
using System.Collections.Generic;


namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Processes data to and from the DTO layer for placement commission.
    /// </summary>
    public class PlacementCommissionManager : BaseBusinessObjectManager<IPlacementCommission, PlacementCommission, IPlacementCommissionSelectDto, IPlacementCommissionDto>, IPlacementCommissionManager
    {
        /// <summary>
        /// Every constructor chains to the main one, which assigns this field from its dao
        /// argument.
        /// </summary>
        private IPlacementCommissionDao _dao;

        /// <summary>
        /// Constructor.  Creates a new PlacementCommission Manager object.
        /// </summary>
        public PlacementCommissionManager() : this(new PlacementCommissionDao(), new PlacementCommissionAdaptor(), ManagerOptionMode.Standalone)
        {
            // Repeats the assignment already made by the chained main constructor, casting the
            // base Dao back to the commission DAO type.
            _dao = (IPlacementCommissionDao)Dao;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public PlacementCommissionManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
             : this(new PlacementCommissionDao(dataProxy), new PlacementCommissionAdaptor(), managerOptionMode: managerOptionMode)
        {
            // Runs after the main constructor has set _dao from the same DAO instance.
            _dao = (IPlacementCommissionDao)Dao;
        }

        /// <summary>
        /// Main Constructor
        /// </summary>
        /// <param name="userProxy"></param>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public PlacementCommissionManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new PlacementCommissionDao(dataProxy), new PlacementCommissionAdaptor(), managerOptionMode: managerOptionMode, userProxy: userProxy)
        {
            // Runs after the main constructor has set _dao from the same DAO instance.
            _dao = (IPlacementCommissionDao)Dao;
        }

        /// <summary>
        /// Main Constructor
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="adaptor"></param>
        /// <param name="managerOptionMode"></param>
        /// <param name="userProxy"></param>
        public PlacementCommissionManager(IPlacementCommissionDao dao, ICommonWorkspaceAdaptor<IPlacementCommission, IPlacementCommissionSelectDto, IPlacementCommissionDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Set after the base constructor has run; the value is fixed for this manager type.
            TableId = 295;
        }

        /// <summary>
        /// Gets the commissions based on the selection criteria
        /// </summary>
        /// <returns>Collection of Placement Commission</returns>
        public ICollection<IPlacementCommission> Select(int? placementId, DramevioTableId? tableId, int? recordId,
                                                        IEnumerable<int> placementIdList, bool includeRecordName)
        {
            // The enum table id is passed as a nullable int, and the id list is flattened into a
            // comma-separated string for the DAO. Nullable filters are passed through as given.
            return RunToListAdaptor(() => _dao.Select(placementId, (int?)tableId, recordId,
                                                      ListHelper.ConvertIntListToCommaString(placementIdList),
                                                      includeRecordName), false);
        }

        /// <summary>
        /// Get the item that was filled by the user for a placement
        /// </summary>
        /// <param name="placementId">User filter field</param>
        public IPlacementCommission GetItemFilledByUserIdForPlacement(int placementId)
        {
            // Searches only the items already loaded into this manager; it does not query the
            // database.
            foreach (IPlacementCommission item in Items)
            {
                // Returns the first match in Items order; if more than one item matches, the later
                // ones are ignored.
                if (item.IsFilledByUser && item.PlacementId == placementId)
                    return item;
            }
            // Null means no loaded item for this placement is flagged as filled by the user.
            return null;
        }

        /// <summary>
        /// Gets the data validator.
        /// </summary>
        /// <returns>Returns the specific validator.</returns>
        protected override IBaseDataValidator<IPlacementCommission> GetDataValidator()
        {
            return new PlacementCommissionValidator(this);
        }
    }
}
