using System.ComponentModel;

namespace Ixledor.Dramevio.Lib.Language
{
    /// <summary>
    /// Values representing different types of messages that can be stored in the database.
    /// </summary>
    public enum LocalisedTextSystemType
    {
        /// <summary>
        /// Undefined type.
        /// </summary>
        [Description("None")]
        None = 0,

        /// <summary>
        /// Basic text message.
        /// </summary>
        [Description("Message Text")]
        MessageText = 1,
    }
}
