using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
    // This validator ensures that the item is safe to be committed to the repository
    // It should ideally have no dependencies on the user session
    public class AddressLinkValidator : BaseDataValidator<IAddressLink>
    {
        /// <summary>
        /// An address link ties one address to one record in a table, so all three ids are
        /// required.
        /// </summary>
        public AddressLinkValidator(IAddressLinkManager manager)
            : base(manager)
        {
            Add(new RequiredValidator("TableId"));
            Add(new RequiredValidator("RecordId"));
            Add(new RequiredValidator("AddressId", true));
        }

        protected override bool ValidateGroup(IAddressLink item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            var isValid = true;

            // The start date must come before the end date; failure is reported against StartDate
            // only.
            if (!DateTimeHelper.IsStartDateBeforeEndDate(item.StartDate, item.EndDate))
            {
                AddCustomExceptionMessage("StartDate", ValidationType.TheStartDateMustBeBeforeTheEndDate);
                isValid = false;
            }

            return isValid;
        }
    }
}
