/*
 * Contract for input that can be committed, returning a bool, and that raises validation errors
 * through the delegate below.
 */
namespace ColorBox
{
    internal interface IValidateInput
    {
        event InputValidationErrorEventHandler InputValidationError;
        bool CommitInput();
    }

    internal delegate void InputValidationErrorEventHandler(object sender, InputValidationErrorEventArgs e);
}
