using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
    // This validator ensures that the item is safe to be committed to the repository
    // It should ideally have no dependencies on the user session
    public class DataGroupLinkValidator : BaseDataValidator<IDataGroupLink>
    {
        public DataGroupLinkValidator(IBaseBusinessObjectManager<IDataGroupLink> manager)
            : base(manager)
        {
            // The second argument is the readable field name used in the error message.
            this.Add(new RequiredValidator("DataGroupId", "data group Id"));
            this.Add(new RequiredValidator("TableId", "table Id"));
            this.Add(new RequiredValidator("RecordId", "record Id"));
        }

    }
}
