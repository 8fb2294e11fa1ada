/*
 * Sets the field limits for a document on insert, update and delete. Name and FileName must be 1
 * to 260 characters, Description at most the DocumentDescription limit, and CategoryListItemId is
 * required.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
    public class DocumentValidator : BaseDataValidator<IDocument>
    {
        /// <summary>
        /// Serves both as the property name and as the tag of the required rule below.
        /// </summary>
        public const string CategoryListItemIdTag = "CategoryListItemId";
        /// <summary>
        /// Maximum FileName length in characters; the minimum is 1.
        /// </summary>
        public const int FileNameMaxLength = 260;
        public const int NameMaxLength = 260;
 
        /// <summary>
        /// Description may be empty because its minimum is 0, while Name and FileName need at least
        /// one character.
        /// </summary>
        public DocumentValidator(IDocumentManager manager) : base(manager)
        {
            // Name
            Add(new StringLengthValidator("Name", null, ValidationAction.Insert | ValidationAction.Update | ValidationAction.Delete, minimumLength: 1, maximumLength: NameMaxLength));

            // FileName
            Add(new StringLengthValidator("FileName", null, ValidationAction.Insert | ValidationAction.Update | ValidationAction.Delete, minimumLength: 1, maximumLength: FileNameMaxLength));

            // Description
            Add(new StringLengthValidator("Description", null, ValidationAction.Insert | ValidationAction.Update | ValidationAction.Delete, minimumLength: 0, maximumLength: (int)AppMaxCharters.DocumentDescription));

            var rv = new RequiredValidator(CategoryListItemIdTag, null, ValidationAction.Insert | ValidationAction.Update | ValidationAction.Delete);
            // The rule carries CategoryListItemIdTag as its tag, the same constant used for its
            // property name.
            rv.Tag = CategoryListItemIdTag;
            Add(rv);
        }
    }
}
