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
using System;
using System.Collections.Generic;


namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Processes data to and from the DTO layer for placement cover option.
    /// </summary>
    public class PlacementCoverOptionManager : BaseBusinessObjectManager<IPlacementCoverOption, PlacementCoverOption, IPlacementCoverOptionSelectDto, IPlacementCoverOptionDto>, IPlacementCoverOptionManager
    {        
        /// <summary>
        /// Readonly and assigned once in the main constructor, which the parameterless constructor
        /// chains to.
        /// </summary>
        private readonly IPlacementCoverOptionDao _dao;


        /// <summary>
        /// Constructor.  Creates a new PlacementCoverOption Manager object.
        /// </summary>
        public PlacementCoverOptionManager() : this(new PlacementCoverOptionDao(), new PlacementCoverOptionAdaptor()) { }
        

        /// <summary>
        /// Main Constructor
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="adaptor"></param>
        /// <param name="managerOptionMode"></param>
        /// <param name="userProxy"></param>
        public PlacementCoverOptionManager(IPlacementCoverOptionDao dao, ICommonWorkspaceAdaptor<IPlacementCoverOption, IPlacementCoverOptionSelectDto, IPlacementCoverOptionDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {                        
            _dao = dao;
            // Set after the base constructor has run; the value is fixed for this manager type.
            TableId = 318;
        }
               
        /// <summary>
        /// Gets a placement cover option details based on id
        /// </summary>
        /// <param name="id">PlacementCoverOption Id</param>
        /// <returns>IPlacementCoverOption Details</returns>
        public IPlacementCoverOption SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }
                
        /// <summary>
        /// Gets PlacementCoverOption list 
        /// </summary>
        /// <param name="placementId">Placement Id</param>
        /// <param name="fromDate">FromDate</param>
        /// <param name="toDate">ToDate</param>
        /// <param name="isNotCovered">IsNotCovered</param>
        /// <returns>Collection of PlacementCoverOption Object</returns>
        public ICollection<IPlacementCoverOption> Select(int? placementId, DateTime? fromDate, DateTime? toDate, bool isNotCovered)
        {           
            // The date range and isNotCovered are passed to the DAO unchanged. retainItemState is
            // false, so the result reflects the freshly loaded rows.
            return RunToListAdaptor(() => _dao.Select(placementId, fromDate, toDate, isNotCovered), false);
        }
        
        /// <summary>
        /// Gets the data validator.
        /// </summary>
        /// <returns>Returns the specific validator.</returns>
        protected override IBaseDataValidator<IPlacementCoverOption> GetDataValidator()
        {
            // A new validator is created on each call and is bound to this manager instance.
            return new PlacementCoverOptionValidator(this);
        }
    }
}
