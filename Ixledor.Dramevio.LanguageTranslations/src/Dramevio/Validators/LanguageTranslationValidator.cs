/*
 * Requires a Name and a LocalTag for a translation, and ValidateGroup rejects any item whose name
 * matches another item already held by the manager.
 */
using System.Linq;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Interfaces.Language.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
    public class LanguageTranslationValidator : BaseDataValidator<ILanguageTranslation>
    {
        public LanguageTranslationValidator(IBaseBusinessObjectManager<ILanguageTranslation> manager)
            : base(manager)
        {
            Add(new RequiredValidator("Name", "Name"));
            // Here the label "Local Tag" differs from the property name it checks.
            Add(new RequiredValidator("LocalTag", "Local Tag"));
        }

        protected override bool ValidateGroup(ILanguageTranslation item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            // Skips the item itself by Id and compares its trimmed Name with each other item's
            // untrimmed Name through EqualsNeutral, so " Deutsch " is checked as "Deutsch"; a null
            // item.Name makes Trim throw.
            var valid = !Manager.Items.Any(i => i.Id != item.Id && item.Name.Trim().EqualsNeutral(i.Name));
            if (!valid) AddCustomExceptionMessage("Duplicate");
            return valid;
        }
    }
}
