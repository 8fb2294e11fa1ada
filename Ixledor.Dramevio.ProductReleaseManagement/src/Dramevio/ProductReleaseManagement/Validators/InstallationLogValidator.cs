/*
 * Sets up validation for installation logs by registering a single rule with the base validator:
 * Information must be supplied. The manager is only handed on to the base class.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessLogic;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects;

namespace Ixledor.Dramevio.ProductReleaseManagement.Validators
{
    public class InstallationLogValidator : BaseDataValidator<IInstallationLog>
    {
        public InstallationLogValidator(IInstallationLogManager manager)
            : base(manager)
        {
            this.Add(new RequiredValidator("Information"));
        }
    }
}
