/*
 * Contract pairing a message code with user-facing text, both settable by callers.
 */
namespace Ixledor.Common.Lib.Messaging
{
    public interface ILanguageMessage
    {
        MessageCode Code { get; set; }
        string FriendlyMessage { get; set; }
    }
}
