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


namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Processes data to and from the DTO layer for placement awr details.
    /// </summary>
    public class PlacementAwrDetailsManager : BaseBusinessObjectManager<IPlacementAwrDetails, PlacementAwrDetails, IPlacementAwrDetailsSelectDto, IPlacementAwrDetailsDto>, IPlacementAwrDetailsManager
    {        
        /// <summary>
        /// Kept typed as the placement AWR details DAO so Select and SelectFirst can call its
        /// specific queries; it is set only by the main constructor.
        /// </summary>
        private readonly IPlacementAwrDetailsDao _dao;

        /// <summary>
        /// Constructor.  Creates a new PlacementAwrDetails Manager object.
        /// </summary>
        public PlacementAwrDetailsManager() : this(new PlacementAwrDetailsDao(), new PlacementAwrDetailsAdaptor()) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public PlacementAwrDetailsManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) 
            : this(new PlacementAwrDetailsDao(dataProxy), new PlacementAwrDetailsAdaptor(), managerOptionMode: managerOptionMode) { }

        /// <summary>
        /// Main Constructor
        /// </summary>
        /// <param name="userProxy"></param>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public PlacementAwrDetailsManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new PlacementAwrDetailsDao(dataProxy), new PlacementAwrDetailsAdaptor(), managerOptionMode: managerOptionMode, userProxy: userProxy) { }

        /// <summary>
        /// Main Constructor
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="adaptor"></param>
        /// <param name="managerOptionMode"></param>
        /// <param name="userProxy"></param>
        public PlacementAwrDetailsManager(IPlacementAwrDetailsDao dao, ICommonWorkspaceAdaptor<IPlacementAwrDetails, IPlacementAwrDetailsSelectDto, IPlacementAwrDetailsDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {            
            _dao = dao;
            // Set after the base constructor has run; the value is fixed for this manager type.
            TableId = 269;
        }
               
        /// <summary>
        /// Gets the placement awr details based on id
        /// </summary>
        /// <param name="id">Placement awr details id</param>
        /// <returns>Placement Awr Details</returns>
        public IPlacementAwrDetails SelectFirst(int id)
        {
            // Returns the adapted single record for this id, as loaded by the DAO.
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Gets the placement awr details for a placement
        /// </summary>
        /// <param name="placementId">Placement Id</param>
        /// <returns>Placement Awr Details</returns>
        public IPlacementAwrDetails Select(int placementId)
        {
            // Returns a single record, not a list, so the DAO yields at most one AWR details row
            // per placement to the caller.
            return RunToAdaptor(() => _dao.Select(placementId));
        }
        
        /// <summary>
        /// Gets the data validator.
        /// </summary>
        /// <returns>Returns the specific validator.</returns>
        protected override IBaseDataValidator<IPlacementAwrDetails> GetDataValidator()
        {
            // A new validator is created on each call and is bound to this manager instance.
            return new PlacementAwrDetailsValidator(this);
        }
    }
}
