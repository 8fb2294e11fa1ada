/*
 * Validates a company credit check. The source and the company are required, and the group rule
 * enforces the dates, the limit range, and that an interval and a currency come with any credit
 * limit.
 */
using System;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.Validators;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validates company credit check information.
    /// </summary>
    public class CompanyCreditCheckValidator
        : BaseDataValidator<ICompanyCreditCheck>
    {
        #region Constructor.

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="manager">The company credit check manager.</param>
        public CompanyCreditCheckValidator(ICompanyCreditCheckManager manager)
            : base(manager)
        {
            // Add mandatory checks.
            Add(new RequiredValidator("CreditScoreSourceListItemId"));
            Add(new RequiredValidator("CompanyId"));
        }

        #endregion

        protected override bool ValidateGroup(ICompanyCreditCheck item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            int maximumAllowableLimit = int.MaxValue;
            const decimal minimumAllowableLimit = 0m;

            // All five conditions must hold. CheckedDate is set and not after today. It falls
            // strictly before NextCheckDate when one exists. Any limit is above 0 and at most
            // int.MaxValue. Interval and currency are both null when there is no limit, and both
            // set when there is one: the interval at or above IntervalType.Year and the currency
            // above 0. For example, limit 5000 with currency 3 and no interval fails.
            if (item.CheckedDate <= DateTime.Now.Date && item.CheckedDate > DateTime.MinValue
                && !(item.NextCheckDate.HasValue && item.CheckedDate >= item.NextCheckDate.Value)
                && (!item.CreditLimit.HasValue || (item.CreditLimit > minimumAllowableLimit && item.CreditLimit <= maximumAllowableLimit))
                && ((item.CreditLimit == null && item.CreditLimitInterval == null) || (item.CreditLimit != null && item.CreditLimitInterval >= IntervalType.Year))
                && ((item.CreditLimit == null && item.CreditLimitCurrencyId == null) || (item.CreditLimit != null && item.CreditLimitCurrencyId > 0)))
            {
                return true;
            }

            // No custom message is added when this fails.
            return false;
        }
    }
}
