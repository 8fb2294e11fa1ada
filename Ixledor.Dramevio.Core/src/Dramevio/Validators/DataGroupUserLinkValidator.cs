using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
    // This validator ensures that the item is safe to be committed to the repository
    // It should ideally have no dependencies on the user session
    public class DataGroupUserLinkValidator : BaseDataValidator<IDataGroupUserLink>
    {
        public DataGroupUserLinkValidator(IBaseBusinessObjectManager<IDataGroupUserLink> manager)
            : base(manager)
        {
            // A user link needs both the user and the data group; there is no group check, so
            // duplicates are not rejected here.
            this.Add(new RequiredValidator("UserId"));
            this.Add(new RequiredValidator("DataGroupId"));
        }

    }
}
