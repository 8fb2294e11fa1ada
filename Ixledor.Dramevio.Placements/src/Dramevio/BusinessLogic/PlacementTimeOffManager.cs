/*
 * Manages placement time-off records on top of the shared business object manager. The base class
 * receives the dao, adaptor, mode and user proxy. This class keeps its own typed reference to the
 * dao for the four-filter Select query and supplies a validator through the GetDataValidator
 * override.
 */
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System.Transactions;
using Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.BusinessObjects.Helpers;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class PlacementTimeOffManager : BaseBusinessObjectManager<IPlacementTimeOff, PlacementTimeOff, IPlacementTimeOffSelectDto, IPlacementTimeOffDto>, IPlacementTimeOffManager
    {
        // Private variables
        private readonly IPlacementTimeOffDao _dao;

        #region public PlacementTimeOffManager - Constructor

        /// <summary>
        /// Only dao is required; adaptor, managerOptionMode and userProxy default to null and are
        /// passed to the base unchanged. The dao is also kept in _dao so Select can call the
        /// IPlacementTimeOffDao method directly.
        /// </summary>
        public PlacementTimeOffManager(
            IPlacementTimeOffDao dao,
            ICommonWorkspaceAdaptor<IPlacementTimeOff, IPlacementTimeOffSelectDto, IPlacementTimeOffDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null,
            IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
        }

        #endregion

        #region IPlacementTimeOff Members

        #region public ICollection<IPlacementTimeOff> Select(id, placementId, applicantId, jobId)

        /// <summary>
        /// Select PlacementTimeOffs
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="placementId">placementId</param>
        /// <param name="applicantId">applicantId</param>
        /// <param name="jobId">jobId</param>
        /// <returns>Collection of PlacementTimeOff Items</returns>
        public ICollection<IPlacementTimeOff> Select(
            int? id,
            int? placementId,
            int? applicantId,
            int? jobId)
        {
            // The dao call is wrapped in a lambda rather than made here, so it runs only when
            // RunToListAdaptor invokes it. Each nullable filter is forwarded exactly as given,
            // with no default substituted.
            return this.RunToListAdaptor(() => _dao.Select(
                id,
                placementId,
                applicantId,
                jobId));
        }

        #endregion

        #endregion

        #region GetDataValidator

        protected override IBaseDataValidator<IPlacementTimeOff> GetDataValidator()
        {
            // A new validator is built on each call and bound to this manager instance.
            return new PlacementTimeOffValidator(this);
        }

        #endregion
    }
}
