using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using Ixledor.Dramevio.Validators;
using System.Collections.Generic;


namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Processes data to and from the DTO layer for placement check in details log table.
    /// </summary>
    public class PlacementCheckInLogManager : BaseBusinessObjectManager<IPlacementCheckInLog, PlacementCheckInLog, IPlacementCheckInLogSelectDto, IPlacementCheckInLogDto>, IPlacementCheckInLogManager        
    {
        /// <summary>
        /// Not readonly, but it is assigned only in the main constructor, which every other
        /// constructor chains to.
        /// </summary>
        private IPlacementCheckInLogDao _dao;


        /// <summary>
        /// Constructor.  Creates a new PlacementCheckInLog Manager object.
        /// </summary>
        public PlacementCheckInLogManager() : this(new PlacementCheckInLogDao(), new PlacementCheckInLogAdaptor()) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public PlacementCheckInLogManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) 
            : this(new PlacementCheckInLogDao(dataProxy), new PlacementCheckInLogAdaptor(), managerOptionMode: managerOptionMode) { }

        /// <summary>
        /// Main Constructor
        /// </summary>
        /// <param name="userProxy"></param>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public PlacementCheckInLogManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new PlacementCheckInLogDao(dataProxy), new PlacementCheckInLogAdaptor(), managerOptionMode: managerOptionMode, userProxy: userProxy) { }

        /// <summary>
        /// Main Constructor
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="adaptor"></param>
        /// <param name="managerOptionMode"></param>
        /// <param name="userProxy"></param>
        public PlacementCheckInLogManager(IPlacementCheckInLogDao dao, ICommonWorkspaceAdaptor<IPlacementCheckInLog, IPlacementCheckInLogSelectDto, IPlacementCheckInLogDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;            
            // Set after the base constructor; the other constructors reach this line through
            // chaining.
            TableId = 237;
        }

        /// <summary>
        /// Gets the data validator.
        /// </summary>
        /// <returns>Returns the specific validator.</returns>
        protected override IBaseDataValidator<IPlacementCheckInLog> GetDataValidator()
        {
            // A new validator is created on each call and is bound to this manager instance.
            return new PlacementCheckInLogValidator(this);
        }

        /// <summary>
        /// Gets the check in logs of a placement.
        /// </summary>
        /// <param name="placementId">The placement id</param>
        /// <returns>Collection of PlacementCheckInLogs</returns>
        public ICollection<IPlacementCheckInLog> Select(int placementId)
        {
            // retainItemState is false, so the returned logs reflect the database rather than
            // state kept from an earlier load.
            return RunToListAdaptor(() => _dao.Select(placementId), false);
        }
    }
}
