/*
 * Checks a property's value against a list of compare values and, depending on the
 * EqualValidationOption, requires it to match one of them or none of them. Values are compared by
 * their ToString text, so a boxed 1 and the string "1" count as equal. On failure CheckIsValid may
 * build a complete message into Message. GetFormattedMessage recognises that text and returns it
 * unchanged; otherwise it wraps the given message, or the property name, with the list of compare
 * values.
 */
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.BusinessObjects.Validators
{
    public class EqualsValidator : BasePropertyValidatorItem, IEqualsValidator
    {
        private readonly IEnumerable<object> _compareValues;
        private readonly EqualValidationOption _equalValidationOption;

        private readonly bool _canBeNull;

        private string _generatedMessage;

        public EqualsValidator(string propertyName, string message, ValidationAction validationAction, EqualValidationOption equalValidationOption, object compareValue, bool canBeNull = false, bool ignoreUntilCommit = false) : base(propertyName, message, validationAction, ignoreUntilCommit)
        {
            // The single value is wrapped in a one-element array, so a null compareValue becomes a
            // list holding null.
            _compareValues = new[] { compareValue };

            _equalValidationOption = equalValidationOption;

            _canBeNull = canBeNull;
        }

        /// <summary>
        /// The property must not equal compareValue, such as a None member, on every save.
        /// </summary>
        public EqualsValidator(string propertyName, object compareValue)
            : this(propertyName, null, ValidationAction.All, EqualValidationOption.IsNotEqualTo, compareValue)
        {
        }

        /// <summary>
        /// The property must, or must not, equal compareValue on every save; an array stands for
        /// each of its values.
        /// </summary>
        public EqualsValidator(string propertyName, object compareValue, EqualValidationOption equalValidationOption)
            : this(propertyName, ValidationAction.All, equalValidationOption,
                   compareValue is System.Collections.IEnumerable values && !(compareValue is string) ? values.Cast<object>() : new[] { compareValue })
        {
        }

        /// <summary>
        /// Built without a message, so the first failure produces a generated one.
        /// </summary>
        public EqualsValidator(string propertyName, ValidationAction validationAction, EqualValidationOption equalValidationOption, IEnumerable<object> compareValues, bool canBeNull = false, bool ignoreUntilCommit = false)
            : base(propertyName, null, validationAction, ignoreUntilCommit)
        {
            _compareValues = compareValues;

            _equalValidationOption = equalValidationOption;

            _canBeNull = canBeNull;
        }

        public override bool Validate(object value)
        {
            IsValid = CheckIsValid(value);

            return IsValid;
        }

        protected override string GetFormattedMessage(string message)
        {
            // Messages built in CheckIsValid are already complete; otherwise the compare values are listed.
            if (message != null && message == _generatedMessage) return message;

            // For example, property Status with IsNotEqualTo and compare values 0 and null gives:
            // 'Status' must not be equal the value 0, null.
            return $"'{(string.IsNullOrEmpty(message) ? PropertyName : message)}' must {((_equalValidationOption == EqualValidationOption.IsEqualTo) ? "be" : "not be")} equal the value {(_compareValues == null ? "null" : string.Join(", ", _compareValues.Select(v => v?.ToString() ?? "null")))}";
        }

        private bool CheckIsValid(object value)
        {
            // With canBeNull false, a null value fails at once and replaces any message given to
            // the constructor.
            if (!_canBeNull && (value == null))
            {
                Message = _generatedMessage = $"Value must not be null in {GetType()}";

                return false;
            }

            // With canBeNull true, a null value passes under either option, even when null is in
            // the compare list.
            if (_canBeNull && (value == null))
            {
                return true;
            }

            bool valueInCompareList = false;

            string compareValuesAsString = "";

            // The loop visits every compare value without stopping at a match, so the message
            // lists all of them.
            foreach (var compareView in _compareValues)
            {
                compareValuesAsString += (string.IsNullOrEmpty(compareValuesAsString) ? "" : ", ") + (compareView?.ToString() ?? "null");

                // Text comparison: an enum value matches a compare string holding its member name,
                // while 2.0m does not match 2 because their texts differ.
                if (value?.ToString() == compareView?.ToString())
                {
                    valueInCompareList = true;
                }
            }

            bool valid;

            switch (_equalValidationOption)
            {
                case EqualValidationOption.IsEqualTo:
                {
                    valid = valueInCompareList;
                    
                    // The generated message is stored only when no message was given, so a
                    // constructor message is kept.
                    if (!valid && RequiresCustomMessage) Message = _generatedMessage = PropertyName + " must contain " + compareValuesAsString;
                    
                    break;
                }
                case EqualValidationOption.IsNotEqualTo:
                {
                    valid = !valueInCompareList;
                    
                    if (!valid && RequiresCustomMessage) Message = _generatedMessage = PropertyName + " must not contain " + compareValuesAsString;
                    
                    break;
                }
                default:
                    // Any other option is treated as a programming error and throws.
                    throw new System.Exception("Equal validation option not taken into account '" + _equalValidationOption + "'!");
            }

            return valid;
        }
    }
}
