/*
 * Checks communication methods before commit. The constructor sets length bounds on name and
 * description, and ValidateGroup rejects a name that another method of the same record type
 * already uses.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System;
using System.Linq;

namespace Ixledor.Dramevio.Validators
{
    // This validator ensures that the item is safe to be committed to the repository
    // It should ideally have no dependencies on the user session
    public class CommunicationMethodValidator : BaseDataValidator<ICommunicationMethod>
    {
        public CommunicationMethodValidator(ICommunicationMethodManager manager)
            : base(manager)
        {
            this.Add(new StringLengthValidator("Name", 1, 100));
            this.Add(new StringLengthValidator("Description", 0, 200));
        }

        protected override bool ValidateGroup(ICommunicationMethod item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            var isValid = true;

            // Scans every item the manager holds and skips the one with the same Id, so an edited
            // method does not clash with itself. Names compare case-insensitively under the
            // current culture, so "Mobile" and "mobile" of one record type count as duplicates.
            if (Manager.Items.Any(method => method.Id != item.Id && method.RecordType == item.RecordType && string.Equals(method.Name, item.Name, StringComparison.CurrentCultureIgnoreCase)))
            {
                AddCustomExceptionMessage("Duplicate", ValidationType.NotUnique);
                isValid = false;
            }

            return isValid;
        }
    }
}
