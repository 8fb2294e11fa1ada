/*
 * Checks a contract period activity: the constructor registers rules that require ContractPeriodId
 * and RecipientRecordId, and ValidateGroup compares the sent and received timestamps with each
 * other and with the local clock. ValidateGroup runs every check, records a message for each one
 * that fails, and returns false if any failed.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validator for <see cref="IContractPeriodActivity"/> business object.
    /// </summary>
    [Serializable()]
    public class ContractPeriodActivityValidator : BaseDataValidator<IContractPeriodActivity>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the BaseDataValidator
        /// </summary>
        /// <param name="manager"><see cref="IBaseBusinessObjectManager"/> object for this validator.</param>		
        public ContractPeriodActivityValidator(IBaseBusinessObjectManager<IContractPeriodActivity> manager)
            : base(manager)
        {
            Add(new RequiredValidator("ContractPeriodId", null, ValidationAction.All));
            Add(new RequiredValidator("RecipientRecordId", null, ValidationAction.All));
        }

        #endregion

        #region ValidateGroup

        /// <summary>
        /// Every check uses nullable timestamps, so each check replaces a missing value with a
        /// bound that lets that check pass.
        /// </summary>
        protected override bool ValidateGroup(IContractPeriodActivity item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            bool result = true;

            // A null sent time becomes DateTime.MinValue and a null received time becomes
            // DateTime.MaxValue, so the order check can only fail when both are set. For example,
            // sent at 10:00 and received at 09:00 fails here and the error is reported against
            // SentDateTime.
            if (!((item.SentDateTime ?? DateTime.MinValue) <= (item.ReceivedDateTime ?? DateTime.MaxValue)))
            {
                AddCustomExceptionMessage("SentDateTime", ValidationType.Interval);
                result = false;
            }
            // Sent and received times must not lie in the future.
            if (!((item.SentDateTime ?? DateTime.MinValue) <= DateTime.Now))
            {
                AddCustomExceptionMessage("SentDateTime", ValidationType.Interval);
                result = false;
            }
            // A null received time becomes DateTime.MinValue, which is never later than now, so an
            // unset value passes. Both checks compare against local DateTime.Now.
            if (!((item.ReceivedDateTime ?? DateTime.MinValue) <= DateTime.Now))
            {
                AddCustomExceptionMessage("ReceivedDateTime", ValidationType.Interval);
                result = false;
            }

            return result;
        }

        #endregion
    }
}
