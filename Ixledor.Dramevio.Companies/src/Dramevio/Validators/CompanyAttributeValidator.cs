/*
 * Registers field checks for a company attribute: a required company and attribute type, and
 * length limits on three text fields. It adds no group rule.
 */
using System.Linq;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.Validators;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validates company attribute information.
    /// </summary>
    public class CompanyAttributeValidator
        : BaseDataValidator<ICompanyAttribute>
    {
        #region Constructor.

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="manager">The company attribute manager.</param>
        public CompanyAttributeValidator(ICompanyAttributeManager manager)
            : base(manager)
        {
            // Add mandatory checks.
            Add(new RequiredValidator("CompanyId"));
            // Name gets a lower limit of 1 and an upper limit of 200. Description and StartText
            // start at 0, so Name is the only one here with a non-zero minimum.
            Add(new StringLengthValidator("Name", null, ValidationAction.All, 1, 200));
            Add(new StringLengthValidator("Description", null, ValidationAction.All, 0, 500));
            Add(new StringLengthValidator("StartText", null, ValidationAction.All, 0, 200));
            Add(new RequiredValidator("AwrType"));
        }

        #endregion
    }
}
