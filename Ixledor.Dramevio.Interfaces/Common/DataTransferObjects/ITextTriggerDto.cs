using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ITextTriggerDto : ICommonDataTransferObject
    {
            /// <summary>
        /// TextWatchOption is a byte code for how Text is matched.
        /// </summary>
        byte TextWatchOption { get; set; }
        string Text { get; set; }
        bool SendNotification { get; set; }
        /// <summary>
        /// The three flags are independent of each other.
        /// </summary>
        bool CanEnterText { get; set; }
        bool WarnUser { get; set; }
}
}
