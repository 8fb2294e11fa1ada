/*
 * Checks communications before commit. The constructor registers required and length checks on
 * fields. ValidateGroup first tests Content against the format for the item's record type, then
 * asks the manager for an existing communication with the same content.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Communications;

namespace Ixledor.Dramevio.Validators
{
    // This validator ensures that the item is safe to be committed to the repository
    // It should ideally have no dependencies on the user session
    public class CommunicationValidator : BaseDataValidator<ICommunication>
    {
        public CommunicationValidator(ICommunicationManager manager)
            : base(manager)
        {
            this.Add(new RequiredValidator("CommunicationMethodId"));
            this.Add(new StringLengthValidator("Content", 3, 255));
            this.Add(new StringLengthValidator("SearchContent", 3, 255));
            this.Add(new StringLengthValidator("Name", 0, 100));
            this.Add(new StringLengthValidator("Description", 0, 500));
        }

        protected override bool ValidateGroup(ICommunication item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            var isValid = true;

            // Email, Web and Phone content is format-checked by the helper. Any other record type
            // leaves isValid true, so its content passes this step.
            switch (item.RecordType)
            {
                case CommunicationMethodRecordType.Email:
                    isValid = CommonValidationHelper.IsEmailAddress(item.Content);
                    break;

                case CommunicationMethodRecordType.Web:
                    isValid = CommonValidationHelper.IsPossibleWebAddress(item.Content, WebUrlType.Any);
                    break;

                case CommunicationMethodRecordType.Phone:
                    isValid = CommonValidationHelper.IsPossiblePhoneNumber(item.Content);
                    break;
                default:
                    break;
            }

            // Only a failed format check adds the IsInvalid message, and isValid stays false for
            // the rest of the method.
            if (!isValid)
            {
                AddCustomExceptionMessage("Content", ValidationType.IsInvalid);
            }

            // This lookup runs even when the format check failed, so one item can get both
            // IsInvalid and NotUnique on Content. The cast relies on the manager given to the
            // constructor being an ICommunicationManager.
            var existingCommunicationWithSameContent = ((ICommunicationManager)Manager).ItemByContent(item);

            // A match with the same Id is the item itself being saved again, so it is not treated
            // as a duplicate.
            if (existingCommunicationWithSameContent != null && existingCommunicationWithSameContent.Id != item.Id)
            {
                AddCustomExceptionMessage("Content", ValidationType.NotUnique);
                isValid = false;
            }

            return isValid;
        }
    }
}
