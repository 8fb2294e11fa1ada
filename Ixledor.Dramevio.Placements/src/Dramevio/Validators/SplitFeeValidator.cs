/*
 * Checks a split fee. The constructor requires the source and recipient ids, the value, the person
 * and a value type other than None, and caps Reason at 500 characters. ValidateGroup then
 * restricts which kind of record may receive the fee: the recipient must be a person, an
 * associate, a billing level or a company, with a non-zero record id.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validator for ISplitFee object.
    /// </summary>
    [Serializable()]
    public class SplitFeeValidator : BaseDataValidator<ISplitFee>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the validator.
        /// </summary>
        /// <param name="manager">SplitFee manager</param>		
        public SplitFeeValidator(ISplitFeeManager manager)
            : base(manager)
        {
            Add(new RequiredValidator("SourceTableId", null, ValidationAction.All));
            Add(new RequiredValidator("SourceRecordId", null, ValidationAction.All, false, true));
            Add(new RequiredValidator("RecipientTableId", null, ValidationAction.All));
            Add(new RequiredValidator("RecipientRecordId", null, ValidationAction.All));
            Add(new RequiredValidator("PersonId", null, ValidationAction.All, false, true));
            Add(new StringLengthValidator("Reason", null, ValidationAction.All, 0, 500));
            Add(new RequiredValidator("Value", null, ValidationAction.All));
            Add(new EqualsValidator("ValueType", null, ValidationAction.All, EqualValidationOption.NotEquals, DramevioValuePercentageType.None));
        }

        #endregion

        #region ValidateGroup

        protected override bool ValidateGroup(ISplitFee item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            // The check fails when the recipient table is outside the four allowed kinds or when
            // RecipientRecordId is 0. For example, a Company recipient with record id 0 fails,
            // even though the table is allowed.
            if ((item.RecipientTableId != DramevioTableId.Person && item.RecipientTableId != DramevioTableId.Associate && item.RecipientTableId != DramevioTableId.BillingLevel && item.RecipientTableId != DramevioTableId.Company) ||
                item.RecipientRecordId == 0)
            {
                AddCustomExceptionMessage("RecipientRecordId", ValidationType.NotSet);
                // A single message is reported against RecipientRecordId, whether the table or the
                // id caused the failure, and the method returns at once.
                return false;
            }

            return true;
        }

        #endregion
    }
}
