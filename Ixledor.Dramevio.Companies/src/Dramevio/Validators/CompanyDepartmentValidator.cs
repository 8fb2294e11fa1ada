/*
 * Validates a company department: company and name are required, and the group rule rejects a name
 * already used by another department held by the manager.
 */
using System;
using System.Linq;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Interfaces.Managers;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validates company department information.
    /// </summary>
    public class CompanyDepartmentValidator
        : BaseDataValidator<ICompanyDepartment>
    {
        #region Constructor.

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="manager">The company department manager.</param>
        public CompanyDepartmentValidator(IBaseBusinessObjectManager<ICompanyDepartment> manager)
            : base(manager)
        {
            // Add mandatory checks.
            Add(new RequiredValidator("CompanyId"));
            Add(new RequiredValidator("Name"));
        }
        #endregion

        protected override bool ValidateGroup(ICompanyDepartment item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            // Skipping the item's own Id lets an existing department be saved under its unchanged
            // name. The check runs in every mode.
            foreach (var dept in Manager.Items.Where(x => x.Id != item.Id))
            {
                // The comparison ignores case under the current culture, so "Sales" and "sales"
                // count as a clash. The first match ends the loop.
                if (string.Equals(dept.Name, item.Name, StringComparison.CurrentCultureIgnoreCase))
                {
                    AddCustomExceptionMessage("Name", ValidationType.KeyValue);
                    return false;
                }
            }

            return true;
        }
    }
}
