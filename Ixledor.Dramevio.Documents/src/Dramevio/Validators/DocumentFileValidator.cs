/*
 * Validates a document file record: DocumentId, FileDateTime and FileSize are required on insert,
 * update and delete, and the group check passes only when the file content is not null.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
    public class DocumentFileValidator : BaseDataValidator<IDocumentFile>
    {
        public const string FileSizeTag = "FileSize";

        public DocumentFileValidator(IDocumentFileManager manager) : base(manager)
        {

            Add(new RequiredValidator("DocumentId", null, ValidationAction.Insert | ValidationAction.Update | ValidationAction.Delete));

            Add(new RequiredValidator("FileDateTime", null, ValidationAction.Insert | ValidationAction.Update | ValidationAction.Delete));

            // The FileSize rule is tagged with FileSizeTag, the same public constant used as its
            // property name.
            var rv = new RequiredValidator(FileSizeTag, null, ValidationAction.Insert | ValidationAction.Update | ValidationAction.Delete);
            rv.Tag = FileSizeTag;
            Add(rv);

        }

        /// <summary>
        /// The group result depends on FileContent alone; mode, validateAllErrors and isCommit are
        /// not read.
        /// </summary>
        protected override bool ValidateGroup(IDocumentFile item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            return (item.FileContent != null);
        }
    }
}
