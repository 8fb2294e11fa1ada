/*
 * Checks a document record link: on insert, update and delete its DocumentId must be present, with
 * the message "DocumentId is required".
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
    public class DocumentRecordLinkValidator : BaseDataValidator<IDocumentRecordLink>
    {

        public DocumentRecordLinkValidator(IBaseBusinessObjectManager<IDocumentRecordLink> manager)
            : base(manager)
        {
            Add(new RequiredValidator("DocumentId", "DocumentId is required", ValidationAction.Insert | ValidationAction.Update | ValidationAction.Delete));
        }
    }
}
