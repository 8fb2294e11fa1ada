using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Dramevio.Lib.Companies;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validates company contact promotion history information.
    /// </summary>
    public class CompanyContactPromotionHistoryValidator
        : BaseDataValidator<ICompanyContactPromotionHistory>
    {
        #region Constructor.

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="manager">The company contact promotion history manager.</param>
        public CompanyContactPromotionHistoryValidator(ICompanyContactPromotionHistoryManager manager)
            : base(manager)
        {
            // Add mandatory checks.
            Add(new RequiredValidator("CompanyContactId"));
            // History entries need an end date and a job title, since each records a title the
            // contact held until that date.
            Add(new RequiredValidator("EndDate"));
            // A null or missing job title fails the save.
            Add(new RequiredValidator("JobTitle"));
        }

        #endregion
    }
}
