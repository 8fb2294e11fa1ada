/*
 * Base for one property rule. It stores the property name, the ValidationAction that selects when
 * BaseDataValidator runs it, the commit-only flag and the optional message, and leaves the check
 * and the message wording to Validate and GetFormattedMessage.
 */
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.BusinessObjects.Validators
{
    public abstract class BasePropertyValidatorItem : IBasePropertyValidatorItem
    {
        protected readonly bool CreateCustomMessage;
        private string _invalidationMessage;
        
        protected BasePropertyValidatorItem(string propertyName, string message, ValidationAction validationAction, bool ignoreUntilCommit)
        {
            PropertyName = propertyName;
            _invalidationMessage = message;
            ValidationAction = validationAction;
            IgnoreUntilCommit = ignoreUntilCommit;
            // Starts invalid, so a rule that has not run counts as failing until SetAsValid or
            // Validate changes it.
            IsValid = false;

            // Fixed at construction, while RequiresCustomMessage reads the current message, which
            // the protected Message setter can change.
            CreateCustomMessage = string.IsNullOrEmpty(_invalidationMessage);            
        }

        public bool IsActive { get; set; } = true;

        public bool IsValid { get; protected set; }

        public string Message
        {
            // Every read passes the stored text through the subclass's formatting.
            get => GetFormattedMessage(_invalidationMessage);

            protected set => _invalidationMessage = value;
        }

        public bool IgnoreUntilCommit { get; private set; }

        public string PropertyName { get; private set; }
        public string ReferencePropertyName { get; set; }
        public ValidationAction ValidationAction { get; private set; }

        public object Tag { get; set; }

        public void SetAsValid()
        {
            IsValid = true;
        }

        public abstract bool Validate(object value);

        protected abstract string GetFormattedMessage(string baseMessage);

        protected bool RequiresCustomMessage => string.IsNullOrEmpty(_invalidationMessage);
    }
}
