using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface ITextTrigger : ICommonBusinessObject
    {
            string Text { get; set; }
        TextTriggerTextWatchOption TextWatchOption { get; set; }
        bool SendNotification { get; set; }
        bool CanEnterText { get; set; }
        bool WarnUser { get; set; }
        /// <summary>
        /// True when the given text occurs anywhere within Text, ignoring case under the current
        /// culture. An empty argument always matches. A null argument throws, and so does a null
        /// Text.
        /// </summary>
        bool IsTextMatch(string text);
}
}
