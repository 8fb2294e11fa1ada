using System;
using System.Windows;
using Ixledor.Common.Lib.Messaging;
using Ixledor.Common.Wpf.Interfaces.Services.Dialog;

namespace Ixledor.Common.Wpf.Lib.Services.Dialog
{
    /// <summary>
    /// Shows an exception or message in an error message box of its own, so that it works before
    /// any other dialog service is registered.
    /// </summary>
    public class ExceptionMessageDialogService : IExceptionMessageDialogService
    {
        public bool ExceptionMessage(Exception exception)
        {
            return ShowError(exception.Message);
        }

        public bool ExceptionMessage(IMessage message)
        {
            return ShowError(message.FriendlyMessage ?? message.ExceptionMessage);
        }

        private static bool ShowError(string message)
        {
            MessageBox.Show(message ?? string.Empty, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            return true;
        }
    }
}
