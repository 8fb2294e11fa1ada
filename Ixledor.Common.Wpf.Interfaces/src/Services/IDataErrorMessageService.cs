/*
 * Turns a validation exception or one of four validator kinds into message text, with the compiler
 * picking the overload from the argument's static type.
 */
using Ixledor.Common.Interfaces.Validators;

namespace Ixledor.Common.Wpf.Interfaces.Services
{
    public interface IDataErrorMessageService
    {
        string GetValidatorMessageText(IValidationException exception);

        string GetValidatorMessageText(IStringLengthValidator validator);

        string GetValidatorMessageText(IRequiredValidator validator);

        string GetValidatorMessageText(IRangeValidator validator);

        string GetValidatorMessageText(IEqualsValidator validator);
    }
}
