/*
 * Immutable mediator message holding startup text and a flag, false by default, for whether a
 * dialog is displayed.
 */
namespace Ixledor.Common.Lib.Infrastructure.Mediator
{
    public class ApplicationStartupMediatorMessage : BaseMediatorMessage
    {
        public ApplicationStartupMediatorMessage(string message, bool displayDialog = false)
        {
            Message = message;
            DisplayDialog = displayDialog;
        }

        public string Message { get; }
        public bool DisplayDialog { get; }
    }
}
