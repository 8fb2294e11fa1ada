using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
    // This validator ensures that the item is safe to be committed to the repository
    // It should ideally have no dependencies on the user session
    public class BusinessTermsValidator : BaseDataValidator<IBusinessTerms>
    {
        public BusinessTermsValidator(IBusinessTermsManager manager)
            : base(manager)
        {
            // Name must hold between 1 and 200 characters, which also makes an empty name invalid.
            this.Add(new StringLengthValidator("Name", 1, 200));
        }

        protected override bool ValidateGroup(IBusinessTerms item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            var isValid = true;
            // The extra fields are required only for terms on opportunities; terms on any other
            // table pass this group check.
            if (item.TableId == DramevioTableId.Opportunity)
            {
                if (!item.StatusListItemId.HasValue)
                {
                    // Each missing field is reported with the Required type, so callers see
                    // that type for these errors.
                    AddCustomExceptionMessage("StatusListItemId", ValidationType.Required);
                    isValid = false;
                }

                if (!item.NegotiatingUserId.HasValue)
                {
                    AddCustomExceptionMessage("NegotiatingUserId", ValidationType.Required);
                    isValid = false;
                }

                // Agreed terms need the agreed date; terms not yet agreed need the proposed date
                // instead, never both.
                if (item.IsStatusAgreed)
                {
                    if (!item.AgreedDateTime.HasValue)
                    {
                        AddCustomExceptionMessage("AgreedDateTime", ValidationType.Required);
                        isValid = false;
                    }
                }
                else
                {
                    if (!item.ProposedDate.HasValue)
                    {
                        AddCustomExceptionMessage("ProposedDate", ValidationType.Required);
                        isValid = false;
                    }
                }
            }

            return isValid;
        }
    }
}
