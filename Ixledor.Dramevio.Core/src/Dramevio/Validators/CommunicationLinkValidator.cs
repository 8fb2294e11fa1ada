using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
    // This validator ensures that the item is safe to be committed to the repository
    // It should ideally have no dependencies on the user session
    public class CommunicationLinkValidator : BaseDataValidator<ICommunicationLink>
    {
        public CommunicationLinkValidator(ICommunicationLinkManager manager)
            : base(manager)
        {
            // A link needs a communication and a record; a TableId of None is rejected.
            Add(new RequiredValidator("CommunicationId"));
            Add(new EqualsValidator("TableId", DramevioTableId.None));
            Add(new RequiredValidator("RecordId", true));
        }
    }
}
