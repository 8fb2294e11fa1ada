using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Wpf.Interfaces.Services.Dialog;

namespace Ixledor.Common.Wpf.Lib
{
    /// <summary>
    /// Shows messages through the message dialog service that the program registers.
    /// </summary>
    public static class MessageBoxService
    {
        private static IMessageDialogService Service => IoC.Resolve<IMessageDialogService>();

        public static bool ShowCautionCancelContinueDialog(string message, string header = null) => Service.ShowCautionCancelContinueDialog(message, header);

        public static void ShowCautionDialog(string message, string header = null) => Service.ShowCautionDialog(message, header);

        public static bool ShowConfirmationNoYesDialog(string message, string header = null) => Service.ShowConfirmationNoYesDialog(message, header);

        public static void ShowErrorDialog(string message, string header = null) => Service.ShowErrorDialog(message, header);

        public static void ShowInformationDialog(string message, string header = null) => Service.ShowInformationDialog(message, header);

        public static bool ShowWarningCancelContinueDialog(string message, string header = null) => Service.ShowWarningCancelContinueDialog(message, header);
    }
}
