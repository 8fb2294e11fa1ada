/*
 * Pairs a message code with friendly text that is never null, because assigning null stores an
 * empty string instead.
 */
namespace Ixledor.Common.Lib.Messaging
{
    public class LanguageMessage : ILanguageMessage
    {
        public MessageCode Code { get; set; }

        public string FriendlyMessage
        {
            get { return _friendlyMessage; }
            set { _friendlyMessage = value ?? string.Empty; }
        }
        private string _friendlyMessage = string.Empty;
    }
}
