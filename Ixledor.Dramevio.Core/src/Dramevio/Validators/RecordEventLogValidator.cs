/*
 * Builds the field checks for record event log entries in the constructor and hands the manager to
 * the base validator; both checks run on create and update.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// No ValidateGroup override is added, so an entry is judged only by the base class and the two
    /// field checks registered below.
    /// </summary>
    public class RecordEventLogValidator : BaseDataValidator<IRecordEventLog>
    {
        #region Constructors

        public RecordEventLogValidator(IRecordEventLogManager manager)
            : base(manager)
        {
            Add(new RequiredValidator("Comment", null, ValidationAction.ValidateBoth));
            // Comment is required, and RecordType is checked against
            // RecordEventLogRecordType.SourceTable with the AreEquals option.
            Add(new EqualsValidator("RecordType", null, ValidationAction.ValidateBoth, EqualValidationOption.AreEquals, RecordEventLogRecordType.SourceTable));
        }

        #endregion
    }
}
