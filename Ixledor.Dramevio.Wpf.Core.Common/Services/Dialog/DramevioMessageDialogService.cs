using System.Windows;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Wpf.Interfaces.Arguments;
using Ixledor.Common.Wpf.Interfaces.Enums;
using Ixledor.Common.Wpf.Interfaces.Services.Dialog;

namespace Ixledor.Dramevio.Wpf.Core.Common.Services.Dialog
{
    /// <summary>
    /// Shows the Dramevio message dialogs as message boxes: Continue, OK and Yes answer true, No
    /// false, and Cancel null.
    /// </summary>
    public class DramevioMessageDialogService : IMessageDialogService
    {
        private const string DefaultHeader = "Dramevio 9";

        public bool ShowCautionCancelContinueDialog(string message, string header = null) => Show(message, header, DialogBoxType.CautionWithCancelContinue) == true;

        public void ShowCautionDialog(string message, string header = null) => Show(message, header, DialogBoxType.Caution);

        public bool? ShowConfirmationCancelNoYesDialog(string message, string header = null) => Show(message, header, DialogBoxType.ConfirmationWithCancelNoYes);

        public bool ShowConfirmationNoYesDialog(string message, string header = null) => Show(message, header, DialogBoxType.ConfirmationWithNoYes) == true;

        public bool? ShowCustomDialog(ICustomDialogBoxArgs customDialogBoxArgs)
        {
            var header = customDialogBoxArgs.Header ?? (customDialogBoxArgs.HeaderResourceKey == null ? null : LangManager.FindLanguage(customDialogBoxArgs.HeaderResourceKey));
            return Show(customDialogBoxArgs.DialogContent?.ToString(), header, customDialogBoxArgs.DialogBoxType);
        }

        public void ShowErrorDialog(string message, string header = null) => Show(message, header, DialogBoxType.Error);

        public void ShowInformationDialog(string message, string header = null) => Show(message, header, DialogBoxType.Information);

        public void ShowWarningDialog(string message, string header = null) => Show(message, header, DialogBoxType.Warning);

        public bool ShowWarningCancelContinueDialog(string message, string header = null) => Show(message, header, DialogBoxType.WarningWithCancelContinue) == true;

        private static bool? Show(string message, string header, DialogBoxType dialogBoxType)
        {
            var button = MessageBoxButton.OK;
            var image = MessageBoxImage.Information;

            switch (dialogBoxType)
            {
                case DialogBoxType.Caution:
                case DialogBoxType.Warning:
                    image = MessageBoxImage.Warning;
                    break;
                case DialogBoxType.CautionWithCancelContinue:
                case DialogBoxType.WarningWithCancelContinue:
                    button = MessageBoxButton.OKCancel;
                    image = MessageBoxImage.Warning;
                    break;
                case DialogBoxType.ConfirmationWithNoYes:
                    button = MessageBoxButton.YesNo;
                    image = MessageBoxImage.Question;
                    break;
                case DialogBoxType.ConfirmationWithCancelNoYes:
                    button = MessageBoxButton.YesNoCancel;
                    image = MessageBoxImage.Question;
                    break;
                case DialogBoxType.Error:
                    image = MessageBoxImage.Error;
                    break;
            }

            switch (MessageBox.Show(message ?? string.Empty, header ?? DefaultHeader, button, image))
            {
                case MessageBoxResult.OK:
                case MessageBoxResult.Yes:
                    return true;
                case MessageBoxResult.No:
                    return false;
                default:
                    return null;
            }
        }
    }
}
