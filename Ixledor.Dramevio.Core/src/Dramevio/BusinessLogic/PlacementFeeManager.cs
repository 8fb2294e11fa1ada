/*
 * Manages placement-fee records on top of the shared business-object manager. The constructors
 * chain into one that wires the dao, adaptor, options and user proxy, while SelectFirst and Select
 * fetch through the dao and GetDataValidator supplies the validator. RemoveDeleteNonTypeItems
 * combines Select with the base workspace API: it deletes each fee under a business-terms record
 * whose type is not the one to keep, then reloads.
 */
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
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic {
    /// <summary>
    /// BLL for PlacementFee
    /// </summary>
    public class PlacementFeeManager : BaseBusinessObjectManager<IPlacementFee, PlacementFee, IPlacementFeeSelectDto, IPlacementFeeDto>, IPlacementFeeManager {

        //Private local copy of dao (extension of base dao)
        private readonly IPlacementFeeDao _dao;

        public PlacementFeeManager() : this(new PlacementFeeDao(), new PlacementFeeAdaptor(), null, null) { }

        public PlacementFeeManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new PlacementFeeDao(dataProxy), new PlacementFeeAdaptor(), managerOptionMode) {
        }

        public PlacementFeeManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new PlacementFeeDao(dataProxy), new PlacementFeeAdaptor(), managerOptionMode, userProxy) {
        }

        /// <summary>
        /// The typed dao is stored after the base constructor runs, and the table id is then fixed
        /// for this manager.
        /// </summary>
        public PlacementFeeManager(IPlacementFeeDao dao, ICommonWorkspaceAdaptor<IPlacementFee, IPlacementFeeSelectDto, IPlacementFeeDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy) {
            _dao = dao;
            TableId = 282;
        }


        /// <summary>
        /// RunToAdaptor converts the single dao result into the returned business object.
        /// </summary>
        public IPlacementFee SelectFirst(int id) {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// companyId may be null and is passed to the dao unchanged.
        /// </summary>
        public ICollection<IPlacementFee> Select(int businessTermsId, int? companyId) {
            return RunToListAdaptor(() => _dao.Select(businessTermsId, companyId));
        }

        /// <summary>
        /// Example: for fees of types A, B and A with placementFeeType A, only the B fee gets a
        /// delete workspace. Each deletion is committed on its own, inside the loop.
        /// </summary>
        public void RemoveDeleteNonTypeItems(int businessTermsId, PlacementFeeType placementFeeType) {

            // Called only for its effect on Items, since the returned collection is discarded. A
            // null companyId is passed, so no company value is given to the dao.
            Select(businessTermsId, null);
            foreach (var item in Items) {
                if (item.FeeType != placementFeeType) {
                    CreateWorkSpaceForDelete(item).Commit();
                }
            }
            // Reloads so that Items reflects the stored state after the deletions.
            Select(businessTermsId, null);
        }

        #region method overrides
        protected override IBaseDataValidator<IPlacementFee> GetDataValidator() {
            return new PlacementFeeValidator(this);
        }
        #endregion

    }

}
