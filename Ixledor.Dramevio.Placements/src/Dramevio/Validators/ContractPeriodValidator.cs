/*
 * Checks a contract period: a PlacementId is required, and ContractOption may be neither None nor
 * Placement. The two ContractOption rules are separate NotEquals rules, one for each excluded
 * value, and ValidateGroup adds no further checks.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Lib.Placements;
using System;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validator for <see cref="IContractPeriod"/> business object.
    /// </summary>
    [Serializable()]
    public class ContractPeriodValidator : BaseDataValidator<IContractPeriod>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the BaseDataValidator
        /// </summary>
        /// <param name="manager"><see cref="IBaseBusinessObjectManager"/> object for this validator.</param>		
        public ContractPeriodValidator(IBaseBusinessObjectManager<IContractPeriod> manager)
            : base(manager)
        {
            Add(new RequiredValidator("PlacementId", null, ValidationAction.All));
            // Each EqualsValidator with NotEquals excludes one value, so two rules are needed to
            // rule out both None and Placement.
            Add(new EqualsValidator("ContractOption", null, ValidationAction.All, EqualValidationOption.NotEquals, ContractPeriodContractOption.None));
            Add(new EqualsValidator("ContractOption", null, ValidationAction.All, EqualValidationOption.NotEquals, ContractPeriodContractOption.Placement));
        }

        #endregion

        #region ValidateGroup

        protected override bool ValidateGroup(IContractPeriod item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            // Every item passes this step; only the rules registered in the constructor can reject
            // a contract period.
            return true;
        }

        #endregion
    }
}
