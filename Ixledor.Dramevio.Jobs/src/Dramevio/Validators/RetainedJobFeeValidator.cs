/*
 * Validates a retained job fee before saving. The constructor registers field rules: a required
 * job, value and stage, and a value type of either percentage or fixed value. ValidateGroup adds
 * two independent cross-field checks, so both messages can be reported in one pass.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Validators
{
    public class RetainedJobFeeValidator : BaseDataValidator<IRetainedJobFee>
    {
        public RetainedJobFeeValidator(IRetainedJobFeeManager manager)
            : base(manager)
        {
            // JobId's required rule carries StageListItemId as its reference property.
            Add(new RequiredValidator("JobId") { ReferencePropertyName = "StageListItemId" });
            Add(new RequiredValidator("Value"));
            Add(new RequiredValidator("StageListItemId"));
            // IsContainedIn makes ValueType pass only when it is one of the two listed enum
            // values.
            Add(new EqualsValidator("ValueType", new List<object>{DramevioValuePercentageType.Percentage, DramevioValuePercentageType.Value}, EqualValidationOption.IsContainedIn));
        }

        protected override bool ValidateGroup(IRetainedJobFee item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            bool retVal = true;
            
            // Once the fee has an invoiced date, AmountPaid must have a value; zero counts as a
            // value.
            if(item.InvoicedDate.HasValue)
            {
                if(!item.AmountPaid.HasValue)
                {
                    AddCustomExceptionMessage("AmountPaid", ValidationType.ParentExists);
                    retVal = false;
                }
            }

            // A confirmed fee must also carry AmountConfirmed, checked separately from the invoice
            // rule.
            if(item.IsConfirmed)
            {
                if (!item.AmountConfirmed.HasValue)
                {
                    AddCustomExceptionMessage("AmountConfirmed", ValidationType.ParentExists);
                    retVal = false;
                }
            }


            return retVal;
        }
    }
}
