using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
    // This validator ensures that the item is safe to be committed to the repository
    // It should ideally have no dependencies on the user session
    public class AddressValidator : BaseDataValidator<IAddress>
    {
        /// <summary>
        /// Adds no rules of its own, so only what the base validator checks applies to an address.
        /// </summary>
        public AddressValidator(IAddressManager manager)
            : base(manager)
        {
        }
    }
}
