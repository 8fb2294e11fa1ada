/*
 * Lists the dialog box kinds; some names also fix the buttons shown, such as CancelNoYes or
 * CancelContinue.
 */
namespace Ixledor.Common.Wpf.Interfaces.Enums
{
    public enum DialogBoxType
    {
        Information,
        Caution,
        CautionWithCancelContinue,
        ConfirmationWithNoYes,
        ConfirmationWithCancelNoYes,
        Warning,
        WarningWithCancelContinue,
        Error
    }
}
