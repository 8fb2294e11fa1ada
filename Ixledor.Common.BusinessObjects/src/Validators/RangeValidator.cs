/*
 * Both constructors store the limits through one setter, and Validate runs the check and keeps its
 * result in IsValid. The check converts built-in numeric values to decimal, then tests the lower
 * limit before the upper one, skipping any limit whose flag is set. GetFormattedMessage picks a
 * one-sided or two-sided wording from the same flags, writing the limits with the invariant
 * culture.
 */
using System;
using System.Globalization;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;

namespace Ixledor.Common.BusinessObjects.Validators
{
    /// <summary>
    /// Checks a numeric value against inclusive limits, either of which can be switched off.
    /// </summary>
    public class RangeValidator : BasePropertyValidatorItem, IRangeValidator
    {
        /// <summary>
        /// The stored value stays set even when its flag switches that limit off; only the check
        /// and the message ignore it.
        /// </summary>
        private decimal _lowerValue;
        private decimal _upperValue;
        private bool _noLowerLimit;
        private bool _noUpperLimit;

        public RangeValidator(string propertyName, string message, ValidationAction validationAction, decimal lowerValue, decimal upperValue, bool ignoreUntilCommit = false) 
            : base(propertyName, message, validationAction, ignoreUntilCommit)
        {
            // Both flags are false here, so both limits always apply.
            SetInitialValues(lowerValue, upperValue, false, false);
        }

        public RangeValidator(string propertyName, string message, ValidationAction validationAction, decimal lowerValue, decimal upperValue, bool noLowerValue, bool noUpperValue, bool ignoreUntilCommit = false) 
            : base(propertyName, message, validationAction, ignoreUntilCommit)
        {
            SetInitialValues(lowerValue, upperValue, noLowerValue, noUpperValue);
        }
        
        public decimal LowerValue => _lowerValue;

        public decimal UpperValue => _upperValue;

        public bool NoLowerLimit => _noLowerLimit;

        public bool NoUpperLimit => _noUpperLimit;

        private void SetInitialValues(decimal lowerValue, decimal upperValue, bool noLowerValue, bool noUpperValue)
        {
            _lowerValue = lowerValue;

            _upperValue = upperValue;

            _noLowerLimit = noLowerValue;

            _noUpperLimit = noUpperValue;
        }

        private bool CheckIsValid(object value)
        {
            // Null fails even when both limits are switched off.
            if (value == null) return false;

            // Only the built-in numeric types are converted; any other non-null type fails the decimal
            // cast below and throws.
            if (ObjectHelper.IsNumber(value)) value = Convert.ToDecimal(value);

            // Both bounds are inclusive: with limits 1 and 10, both 1 and 10 pass and 10.5 fails.
            bool valid = _noLowerLimit || ((decimal) value >= _lowerValue);

            if (!valid)
            {
                return false;
            }

            return _noUpperLimit || ((decimal) value <= _upperValue);
        }

        protected override string GetFormattedMessage(string message)
        {
            // Falls back to the property name when no message text was given.
            if (string.IsNullOrEmpty(message)) message = PropertyName;

            // Says "less than" and "greater than" although the check accepts the limit itself.
            if (_noLowerLimit) return $"'{message}' must be less than {_upperValue.ToString(CultureInfo.InvariantCulture)}";

            // Reached only when the lower limit applies, since the no-lower case returned first;
            // for example flags false and true with a lower limit of 0 give "must be greater than
            // 0".
            if (_noUpperLimit) return $"'{message}' must be greater than {_lowerValue.ToString(CultureInfo.InvariantCulture)}";

            return $"'{message}' must be between {_lowerValue.ToString(CultureInfo.InvariantCulture)} and {_upperValue.ToString(CultureInfo.InvariantCulture)}";
        }

        public override bool Validate(object value)
        {
            // The result is kept in IsValid as well as returned.
            IsValid = CheckIsValid(value);

            return IsValid;
        }
    }
}
