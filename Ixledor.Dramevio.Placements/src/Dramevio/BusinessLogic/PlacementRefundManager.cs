using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Ixledor.Common.Adaptors;
using Ixledor.Common.Managers;
using Ixledor.Common.Interfaces;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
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
    /// Manager clsss for <see cref="IPlacementRefund"/> and <see cref="IPlacementRefundDto"/> objects
    /// </summary>
    public class PlacementRefundManager :
        BaseBusinessObjectManager<IPlacementRefund, PlacementRefund, IPlacementRefundSelectDto, IPlacementRefundDto>, IPlacementRefundManager
    {

        private IPlacementRefundDao _dao;

        ///<summary>
        /// The constructor
        ///</summary>
        public PlacementRefundManager() : this(new PlacementRefundDao(), new PlacementRefundAdaptor(), ManagerOptionMode.UseMemory)
        {
            // The chained constructor already assigns _dao; it is read back through the base Dao
            // property.
            _dao = (IPlacementRefundDao) this.Dao;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataProxy">The database to connect to</param>
        public PlacementRefundManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) :
            this(new PlacementRefundDao(dataProxy), new PlacementRefundAdaptor(), managerOptionMode)
        {
            _dao = (IPlacementRefundDao) this.Dao;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        ///<param name="userProxy">Associated user information</param>
        ///<param name="dataProxy">The database to connect to</param>
        ///<param name="managerOptionMode">Manager mode</param>
        public PlacementRefundManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) :
            this(new PlacementRefundDao(dataProxy), new PlacementRefundAdaptor(), managerOptionMode, userProxy)
        {
            _dao = (IPlacementRefundDao) this.Dao;
        }

        ///<summary>
        /// A constructor used for dependency injection.
        ///</summary>
        ///<param name="dao">the data access object associated with selected type</param>
        ///<param name="adaptor">the adaptor associated with the selected type</param>
        ///<param name="managerOptionMode">This determines whether the object should be read from the database or discarded.</param>
        ///<param name="userProxy">Details of the associated User</param>
        public PlacementRefundManager(IPlacementRefundDao dao, ICommonWorkspaceAdaptor<IPlacementRefund, IPlacementRefundSelectDto, IPlacementRefundDto> adaptor = null,
                                    ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Every other constructor chains down to this one, so all instances share this table
            // id.
            TableId = 166;
        }


        #region Public Methods

        ///<summary>
        /// Retrieves all <see cref="IPlacementRefund"/> based on the given <paramref name="placementId"/>.
        ///</summary>
        ///<returns>A collection of <see cref="IPlacementRefund"/></returns>
        public ICollection<IPlacementRefund> Select(int placementId)
        {
            // The rows are passed through the adaptor into IPlacementRefund objects before being
            // returned as a list.
            return RunToListAdaptor(() => _dao.Select(placementId), false);
        }


        /// <summary>
        /// Calculates the total amount of refunds for a single placement, with the option to exclude 
        /// a specific refund on the list from the calculation, if editing an existing refund
        /// </summary>
        /// <param name="excludedItem">Refund item to exclude from the refund calculation</param>
        /// <returns>The total refund value</returns>
        public decimal GetTotalRefundValue(IPlacementRefund excludedItem = null)
        {
            decimal total = 0;
            // Sums only the refunds currently held in Items; nothing is read from the database
            // here. If nothing is loaded, the total is 0.
            foreach (var refund in Items)
            {
                // object.Equals treats two nulls as equal and otherwise defers to the refund's own
                // Equals. With no excluded item, every non-null refund is counted.
                if (!Equals(refund, excludedItem))
                {
                    // Example: refunds of 100, 50 and 25 with the 50 excluded give 125, so an
                    // edited refund is not counted twice against its new value.
                    total += refund.RefundValue;
                }
            }
            return total;
        }

        /// <summary>
        /// Deletes all refunds from hire placement screen.
        /// </summary>
        /// <param name="placementId">The id for the hire placement</param>
        /// <returns>The result of the delete</returns>
        public bool DeleteRefundsForePlacement(int placementId)
        {
            // The argument is a placement id, not a refund id, so every refund of that placement
            // goes in one call. Items already loaded in this manager are not changed by this call.
            return _dao.Delete(placementId);
        }
        #endregion

        protected override IBaseDataValidator<IPlacementRefund> GetDataValidator()
        {
            // A new validator is built on each call and is given this manager as its context.
            return new PlacementRefundValidator(this);
        }
    }
}
