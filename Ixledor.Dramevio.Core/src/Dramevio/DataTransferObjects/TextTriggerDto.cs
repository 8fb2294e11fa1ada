/*
 * Defines a text trigger as a byte watch option and the text to watch, plus flags for sending
 * notification, allowing text entry and warning the user.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class TextTriggerDto : CommonDataTransferObject, ITextTriggerDto
    {
        public byte TextWatchOption { get; set; }

        public string Text { get; set; }

        public bool SendNotification { get; set; }

        public bool CanEnterText { get; set; }

        public bool WarnUser { get; set; }
    }
}
