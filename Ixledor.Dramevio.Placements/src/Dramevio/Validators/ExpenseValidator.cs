/*
 * Checks a placement expense with property rules only. A value, a currency and an incurred-on date
 * are always required, and a description must be 1 to 200 characters long.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validator for placement expense object.
    /// </summary>
    [Serializable()]
    public class ExpenseValidator : BaseDataValidator<IExpense>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the validator.
        /// </summary>
        /// <param name="manager">Expense manager</param>		
        public ExpenseValidator(IExpenseManager manager)
            : base(manager)
        {
            // This rule uses ValidationAction.Insert, so PlacementId is checked when an expense is
            // created but not on other actions.
            Add(new RequiredValidator("PlacementId", null, ValidationAction.Insert));
            Add(new RequiredValidator("Value", null, ValidationAction.All, true));
            Add(new RequiredValidator("CurrencyId", null, ValidationAction.All));
            Add(new StringLengthValidator("Description", null, ValidationAction.All, 1, 200));
            Add(new RequiredValidator("IncurredOnDate", null, ValidationAction.All));
        }

        #endregion
    }
}
