using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.Validators;

namespace Ixledor.Dramevio.Validators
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
