/*
 * Validates a company: length limits on its name and on its registration, tax and known-as fields,
 * and a group rule that fails unless a company type is selected.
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
    /// Validates company information.
    /// </summary>
    public class CompanyValidator
        : BaseDataValidator<ICompany>
    {
        #region Constructor.

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="manager">The company manager.</param>
        public CompanyValidator(ICompanyManager manager)
            : base(manager)
        {
            // Add mandatory checks.
            Add(new StringLengthValidator("Name", null, ValidationAction.All, 1, 400));
            // Only Name has a lower limit of 1. The other text fields accept zero length, and
            // UniqueTaxReference is capped at 20 rather than 200 or 400.
            Add(new StringLengthValidator("RegistrationNumber", null, ValidationAction.All, 0, 200));
            Add(new StringLengthValidator("VatRegistrationNumber", null, ValidationAction.All, 0, 200));
            Add(new StringLengthValidator("UniqueTaxReference", null, ValidationAction.All, 0, 20));
            Add(new StringLengthValidator("KnownAs", null, ValidationAction.All, 0, 400));
        }

        #endregion

        protected override bool ValidateGroup(ICompany item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            // Check if any type is selected
            if (!item.IsTypeSelected)
            {
                // Returns false without adding a custom message, unlike the key-value failures in
                // the other validators here.
                return false;
            }

            return true;
        }
    }
}
