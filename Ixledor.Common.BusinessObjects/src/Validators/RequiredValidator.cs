/*
 * Checks that a property has a value. Null always fails, and unless canBeZeroOrEmpty is set the
 * value must also be non-blank or above zero for its type: enums must be a defined member, numbers
 * must be positive, strings must hold a non-whitespace character, dates must be later than
 * DateTime.MinValue and Guids must not be empty.
 */
using System;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.BusinessObjects.Validators
{
    public class RequiredValidator : BasePropertyValidatorItem, IRequiredValidator
    {
        private readonly bool _canBeZeroOrEmpty;

        public RequiredValidator(string propertyName, string message, ValidationAction validationAction, bool canBeZeroOrEmpty = false, bool ignoreUntilCommit = false)
         : base(propertyName, message, validationAction, ignoreUntilCommit)
        {
            _canBeZeroOrEmpty = canBeZeroOrEmpty;
        }

        /// <summary>
        /// Applies on every save; ignoreUntilCommit leaves the check to the commit, for an id that
        /// is only known then.
        /// </summary>
        public RequiredValidator(string propertyName, bool ignoreUntilCommit = false)
            : this(propertyName, null, ValidationAction.All, false, ignoreUntilCommit)
        {
        }

        public RequiredValidator(string propertyName, string message)
            : this(propertyName, message, ValidationAction.All)
        {
        }

        /// <summary>
        /// Set by the rules on a parent's id that an import may leave to the parent's own save.
        /// </summary>
        public bool AllowedOnImport { get; set; }

        public override bool Validate(object value)
        {
            IsValid = CheckIsValid(value);
            
            return IsValid;
        }

        protected override string GetFormattedMessage(string message)
        {
            return $"'{(string.IsNullOrEmpty(message) ? PropertyName : message)}' requires a value{((!_canBeZeroOrEmpty) ? " and cannot be blank or zero" : "")}";
        }

        private bool CheckIsValid(object value)
        {
            if (value == null) return false;
            
            // With canBeZeroOrEmpty, any non-null value passes, including 0, an empty string or an
            // undefined enum value.
            if (_canBeZeroOrEmpty) return true;
            
            Type type = value.GetType();
            
            // Enum.IsDefined checks the exact value, so a flags combination such as 1|2 fails when
            // no member has the value 3.
            if (type.IsEnum) return Enum.IsDefined(type, value);

            if (type == typeof(byte[])) return ((byte[]) value) != null;

            if (type == typeof(byte)) return (byte) value > 0;

            if (type == typeof(short)) return (short) value > 0;

            // Strictly positive, so -5 and 0 both fail.
            if (type == typeof(int)) return (int) value > 0;

            if (type == typeof(long)) return (long) value > 0;

            if (type == typeof(decimal)) return (decimal) value > 0.0M;

            if (type == typeof(double)) return (double) value > 0.0;

            if (type == typeof(float)) return (float) value > 0.0;

            // Whitespace-only text such as "  " fails.
            if (type == typeof(string)) return !string.IsNullOrWhiteSpace((string) value);

            if (type == typeof(DateTime)) return (DateTime) value > DateTime.MinValue;

            if (type == typeof(TimeSpan)) return (TimeSpan) value > TimeSpan.MinValue;

            // Any type not listed, such as bool, char or a custom class, fails unless
            // canBeZeroOrEmpty is set.
            return (type == typeof(Guid)) && (Guid) value != Guid.Empty;
        }
    }
}
