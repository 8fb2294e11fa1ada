/*
 * Declares one method per kind of message dialog plus a custom dialog; each message method takes a
 * text and an optional header that defaults to null.
 */
using Ixledor.Common.Wpf.Interfaces.Arguments;
using System.Collections.Concurrent;

namespace Ixledor.Common.Wpf.Interfaces.Services.Dialog
{
    public interface IMessageDialogService
    {
        bool ShowCautionCancelContinueDialog(string message, string header = null);

        void ShowCautionDialog(string message, string header = null);

        /// <summary>
        /// The nullable bool return allows a third outcome besides true and false.
        /// </summary>
        bool? ShowConfirmationCancelNoYesDialog(string message, string header = null);

        bool ShowConfirmationNoYesDialog(string message, string header = null);

        /// <summary>
        /// Also returns a nullable bool, so the custom dialog can report a third outcome as well.
        /// </summary>
        bool? ShowCustomDialog(ICustomDialogBoxArgs customDialogBoxArgs);

        void ShowErrorDialog(string message, string header = null);

        void ShowInformationDialog(string message, string header = null);

        void ShowWarningDialog(string message, string header = null);

        bool ShowWarningCancelContinueDialog(string message, string header = null);
    }
}
