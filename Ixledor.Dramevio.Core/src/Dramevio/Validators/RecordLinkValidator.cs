/*
 * Checks a link between records. The constructor registers per-property rules on the record type
 * and on the linked and target table and record ids. ValidateGroup rejects a link whose
 * LinkedTableId and LinkedRecordId pair is already used by another item the manager holds.
 */
using System.Linq;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validator class for the business object class <see cref="Ixledor.Dramevio.BusinessObjects.RecordLink"/>.
    /// </summary>
    public class RecordLinkValidator : BaseDataValidator<IRecordLink>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordLinkValidator"/> class.
        /// </summary>
        /// <param name="manager">The manager used for business object validation.</param>
        public RecordLinkValidator(IRecordLinkManager manager)
            : base(manager)

        {
            // RecordType is compared with RecordLinkRecordType.SourceTable using the AreEquals
            // option.
            this.Add(new EqualsValidator("RecordType", null, ValidationAction.ValidateBoth, EqualValidationOption.AreEquals, RecordLinkRecordType.SourceTable));
            this.Add(new RequiredValidator("LinkedTableId", null, ValidationAction.ValidateBoth));
            this.Add(new RequiredValidator("LinkedRecordId", null, ValidationAction.ValidateBoth));
            this.Add(new RequiredValidator("TargetTableId", null, ValidationAction.ValidateBoth));
            // Only TargetRecordId passes the two extra flags to RequiredValidator.
            this.Add(new RequiredValidator("TargetRecordId", null, ValidationAction.ValidateBoth, false, true));
        }
        #endregion

        #region Override Methods
        protected override bool ValidateGroup(IRecordLink item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            // Each other item must differ in LinkedTableId or LinkedRecordId, and a matching Id
            // skips the item's own entry. For example, item Id 5 linking table 3, record 10 fails
            // if item Id 7 also links 3 and 10. An empty Manager.Items passes, because All is true
            // on no elements.
            return Manager.Items.All(link => link.Id == item.Id
                                             || link.LinkedTableId != item.LinkedTableId
                                             || link.LinkedRecordId != item.LinkedRecordId);
        }
        #endregion
    }
}
