/*
 * Checks that a string property's length lies between a minimum and a maximum, where a maximum of
 * 0 means no upper limit and a null string counts as length 0. The bounds are fixed at
 * construction, which rejects a positive minimum above a positive maximum. BaseDataValidator reads
 * them back when it fills a StringLength exception.
 */
using System;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.BusinessObjects.Validators
{
    public class StringLengthValidator : BasePropertyValidatorItem, IStringLengthValidator
    {
        
        private readonly int _minimumLength;
        private readonly int _maximumLength;

        public StringLengthValidator(string propertyName, string message, ValidationAction validationAction, int minimumLength, int maximumLength, bool ignoreUntilCommit = false)
            : base(propertyName, message, validationAction, ignoreUntilCommit)
        {
            _minimumLength = minimumLength;

            _maximumLength = maximumLength;

            // For example, 5 and 3 throw, while 5 and 0 are accepted because 0 leaves the maximum
            // open.
            if (_minimumLength > 0 && _maximumLength > 0 && _minimumLength > _maximumLength)
            {
                throw new Exception("The minimum length cannot be greater than the maximum length when both values are positive!");
            }
        }

        /// <summary>
        /// Same checks as above; isCommitOnly is passed to the base class as ignoreUntilCommit.
        /// </summary>
        public StringLengthValidator(string propertyName, ValidationAction validationAction, int minimumLength, int maximumLength, bool isCommitOnly = false)
            : base(propertyName, null, validationAction, isCommitOnly)
        {
            _minimumLength = minimumLength;

            _maximumLength = maximumLength;

            if (_minimumLength > 0 && _maximumLength > 0 && _minimumLength > _maximumLength)
            {
                throw new Exception("The minimum length cannot be greater than the maximum length when both values are positive!");
            }
        }

        public StringLengthValidator(string propertyName, int minimumLength, int maximumLength)
            : this(propertyName, ValidationAction.All, minimumLength, maximumLength)
        {
        }

        public int MinimumLength => _minimumLength;

        public int MaximumLength => _maximumLength;

        /// <summary>
        /// Written by BaseDataValidator after a failed check, not by Validate.
        /// </summary>
        public int ActualLength { get; set; }

        public override bool Validate(object value)
        {
            IsValid = CheckIsValid(value);

            return IsValid;
        }

        private bool CheckIsValid(object value)
        {
            bool valid = true;

            try
            {
                // A non-string value fails the cast, and the catch below reports it as invalid.
                int lengthValue = ((string) value)?.Length ?? 0;

                // For example, with minimum 2 and maximum 0, "abc" passes and "a" fails; a
                // negative minimum lets through every length the maximum allows.
                valid = (lengthValue >= _minimumLength) && (_maximumLength == 0 || lengthValue <= _maximumLength);
            }
            catch (Exception e)
            {
                Message = e.Message;

                return false;
            }

            return valid;
        }

        protected override string GetFormattedMessage(string message) {return "";}
    }
}
