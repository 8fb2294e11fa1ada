/*
 * Validates product releases. Required-field rules cover the date and the four version parts, and
 * ValidateGroup checks the scheduled install time, attaching a localized message to
 * ScheduledInstallDateTimeOffset on failure.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessLogic;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects;
using System;

namespace Ixledor.Dramevio.ProductReleaseManagement.Validators
{
    public class ProductReleaseValidator : BaseDataValidator<IProductRelease>
    {
        public ProductReleaseValidator(IProductReleaseManager manager)
            : base(manager)
        {
            this.Add(new RequiredValidator("ReleaseDate"));
            this.Add(new RequiredValidator("MajorVersion"));
            // MinorVersion and ReleaseNumber use the longer RequiredValidator form with explicit
            // extra arguments; the other fields use the name-only form.
            this.Add(new RequiredValidator("MinorVersion", null, ValidationAction.Save, true, false));
            this.Add(new RequiredValidator("ReleaseNumber", null, ValidationAction.Save, true, false));
            this.Add(new RequiredValidator("BuildNumber"));
        }

        protected override bool ValidateGroup(IProductRelease item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            bool isValid = true;

            if (item.ScheduledInstallDateTimeOffset.HasValue)
            {
                // Using local time, the schedule passes if it falls within the last five seconds
                // or at least four minutes ahead, or if an install time is set or the status
                // exceeds 0 (a null status compares false). With now at 12:00:00, 11:59:57 and
                // 12:04:00 pass, while 12:02:00 fails.
                isValid =
                    (item.ScheduledInstallDateTimeOffset.Value.LocalDateTime >= DateTime.Now.AddSeconds(-5) &&
                     item.ScheduledInstallDateTimeOffset.Value.LocalDateTime <= DateTime.Now)
                    || item.ScheduledInstallDateTimeOffset.Value.LocalDateTime >= DateTime.Now.AddMinutes(4)
                    || item.InstalledDateTimeOffset != null
                    || (item.InstallationStatus > 0);

                if (!isValid)
                {
                    AddCustomExceptionMessage("ScheduledInstallDateTimeOffset", Ixledor.Common.Lib.Enums.ValidationType.Mandatory).CustomMessage =
                        LangManager.FindLanguage("Language.Message.Validation.MustBeInFuture");
                }
            }

            return isValid;
        }
    }
}
