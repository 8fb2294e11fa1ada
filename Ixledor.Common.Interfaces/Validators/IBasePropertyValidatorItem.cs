using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.Interfaces.Validators
{
    public interface IBasePropertyValidatorItem
    {
        bool IgnoreUntilCommit { get; }

        bool IsActive { get; set; }

        bool IsValid { get; }

        string PropertyName { get; }

        string ReferencePropertyName { get; set; }

        void SetAsValid();

        object Tag { get; set; }

        bool Validate(object value);

        ValidationAction ValidationAction { get; }
    }
}
