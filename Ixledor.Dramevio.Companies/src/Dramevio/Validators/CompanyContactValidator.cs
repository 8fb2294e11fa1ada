/*
 * Checks a company contact: field rules for person, company and contact level, plus a group rule
 * that stops the same person from being added twice to one company when a contact is created.
 */
using System.Linq;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Companies;
using Ixledor.Common.Interfaces.Validators;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validates company contact information.
    /// </summary>
    public class CompanyContactValidator
        : BaseDataValidator<ICompanyContact>
    {
        #region Constructor.

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="manager">The company contact manager.</param>
        public CompanyContactValidator(ICompanyContactManager manager)
            : base(manager)
        {
            // Add mandatory checks.
            Add(new RequiredValidator("PersonId",ignoreUntilCommit: true));
            Add(new RequiredValidator("CompanyId"));
            // ContactLevel fails when it equals ContactLevel.Invalid, through the NotEqual option.
            Add(new EqualsValidator("ContactLevel", null, ValidationAction.All, equalValidationOption: EqualValidationOption.NotEqual, compareValue: ContactLevel.Invalid));
        }
        #endregion
        protected override bool ValidateGroup(ICompanyContact item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            // The duplicate check runs only on Create and only once a positive PersonId is known.
            // A contact with PersonId 0, or any edit, passes straight through.
            if (mode == WorkspaceAction.Create && item.PersonId > 0)
            {
                if (Manager.Items.Any(x => x.PersonId == item.PersonId && x.CompanyId == item.CompanyId))
                {
                    // The clash is reported against CompanyId as a key-value error.
                    AddCustomExceptionMessage("CompanyId", ValidationType.KeyValue);
                    return false;
                }
            }

            return true;
        }
    }
}
