using Ixledor.Itris.Interfaces.Companies.BusinessObjects;
using Ixledor.Itris.Interfaces.Companies.BusinessLogic;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.Validators;

namespace Ixledor.Itris.Validators
{
    /// <summary>
    /// Validates CvMarketingEvent information.
    /// </summary>
    public class CvMarketingEventValidator
        : BaseDataValidator<ICvMarketingEvent>
    {
        #region Constructor.

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="manager">The CV marketing event manager.</param>
        public CvMarketingEventValidator(ICvMarketingEventManager manager)
            : base(manager)
        {
            
        }

        #endregion
    }
}
