/*
 * Stores language messages in one shared static set and looks them up by code.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Common.Lib.Messaging
{
    public static class LanguageMessageManager
    {
        #region [ Fields ]

        /// <summary>
        /// LanguageMessage has no Equals override, so equality is by reference and only re-adding
        /// the same instance is ignored.
        /// </summary>
        private static readonly HashSet<LanguageMessage> _messages = new HashSet<LanguageMessage>();

        #endregion

        #region [ Methods ]

        public static void AddMessage(LanguageMessage message)
        {
            if (message != null)
                _messages.Add(message);
        }

        public static LanguageMessage FindMessage(MessageCode code)
        {
            // Returns null when no message has the code; if several instances share a code, the
            // set's unspecified enumeration order decides which is returned.
            return _messages.FirstOrDefault(
                x => x.Code == code);
        }

        public static void Clear()
        {
            _messages.Clear();
        }

        #endregion
    }
}
