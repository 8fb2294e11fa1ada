/*
 * Checks a request to delete a record. The constructor registers required-field rules for the
 * requester and the record, plus a TableId comparison. ValidateGroup then requires the deletion
 * details once the request is marked deleted.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
    public class RecordDeleteRequestValidator : BaseDataValidator<IRecordDeleteRequest>
    {
        #region Constructors

        public RecordDeleteRequestValidator(IRecordDeleteRequestManager manager)
            : base(manager)
        {
            // These first five rules cover who asked, from which machine, and which record is
            // affected, on both create and update.
            Add(new RequiredValidator("UserId", null, ValidationAction.ValidateBoth));
            Add(new RequiredValidator("RequestedMachineName", null, ValidationAction.ValidateBoth));
            Add(new RequiredValidator("RecordId", null, ValidationAction.ValidateBoth));
            Add(new RequiredValidator("RecordName", null, ValidationAction.ValidateBoth));
            Add(new RequiredValidator("RecordDetails", null, ValidationAction.ValidateBoth));
            // TableId is compared with DramevioTableId.NotDefined using the AreEquals option, as
            // in the other record validators.
            Add(new EqualsValidator("TableId", null, ValidationAction.ValidateBoth, EqualValidationOption.AreEquals, DramevioTableId.NotDefined));
        }

        #endregion
        #region Override Methods

        /// <summary>
        /// Validates the record delete request.
        /// </summary>
        /// <param name="item">The IRecordDeleteRequest Item to Validate.</param>
        /// <param name="mode">The Mode.</param>
        /// <param name="validateAllErrors">if set to <c>true</c> [validate all errors].</param>
        /// <param name="isCommit">if set to <c>true</c> [is commit].</param>
        /// <returns></returns>
        protected override bool ValidateGroup(IRecordDeleteRequest item, WorkspaceAction mode, bool validateAllErrors,
                                              bool isCommit)
        {
            // A request that is not marked deleted skips this check, so DeletedMachineName and
            // DeletedByUserId may still be empty or null.
            if(item.IsDeleted)
            {
                // GetValueOrDefault turns a null DeletedByUserId into 0, so a null id and a 0 id
                // both fail. For example, IsDeleted true with a machine name set but no user id
                // returns false.
                if (string.IsNullOrEmpty(item.DeletedMachineName) || item.DeletedByUserId.GetValueOrDefault() == 0)
                    return false;
            }

            // No custom message is added on either failure path, unlike validators that call
            // AddCustomExceptionMessage.
            return true;
        }

        #endregion

    }
}
