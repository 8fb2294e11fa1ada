/*
 * Sets the rules a document activity history entry must pass on insert, update and delete.
 * DocumentId, DocumentFileId, MachineName and Details must be present, and ActivityType must not
 * be None.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Lib.Documents;

namespace Ixledor.Dramevio.Validators
{
    public class DocumentActivityHistoryValidator : BaseDataValidator<IDocumentActivityHistory>
    {
        public DocumentActivityHistoryValidator(IDocumentActivityHistoryManager manager) : base(manager)
        {

            // DocumentId and ActivityType pass no message text, while the later three rules supply
            // their own.
            Add(new RequiredValidator("DocumentId", null, ValidationAction.Insert | ValidationAction.Update | ValidationAction.Delete));

            // The NotEqual option against DocumentActivityType.None rejects an entry whose
            // activity type is None, under all three actions.
            Add(new EqualsValidator("ActivityType", null, ValidationAction.Insert | ValidationAction.Update | ValidationAction.Delete, EqualValidationOption.NotEqual, DocumentActivityType.None));

            Add(new RequiredValidator("DocumentFileId", "DocumentFileId is required", ValidationAction.Insert | ValidationAction.Delete | ValidationAction.Update));

            Add(new RequiredValidator("MachineName", "MachineName is required", ValidationAction.Insert | ValidationAction.Delete | ValidationAction.Update));

            Add(new RequiredValidator("Details", "Details is required", ValidationAction.Insert | ValidationAction.Delete | ValidationAction.Update));
        }
    }
}
