/*
 * Holds a watched text with its watch option and the flags that control notification, text entry
 * and user warnings.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class TextTrigger : CommonBusinessObject, ITextTrigger
    {
        #region Properties

        public TextTriggerTextWatchOption TextWatchOption { get; set; }

        public string Text { get; set; }

        public bool SendNotification { get; set; }

        public bool CanEnterText { get; set; }

        public bool WarnUser { get; set; }

        #endregion

        /// <summary>
        /// Searches for the argument inside Text, ignoring case under the current culture. For
        /// example, Text "Urgent reply" with the argument "urgent" matches at index 0 and gives
        /// true. An empty argument always matches, and a null Text throws.
        /// </summary>
        public bool IsTextMatch(string text) =>
            Text.IndexOf(text, 0, StringComparison.CurrentCultureIgnoreCase) >= 0;
    }
}
