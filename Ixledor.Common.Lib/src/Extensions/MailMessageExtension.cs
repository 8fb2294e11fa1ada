/*
 * Writes a MailMessage to a caller-supplied stream by reflecting on non-public framework members.
 * An internal MailWriter is built around the stream, the message's non-public Send is invoked with
 * that writer, and the writer is then flushed so buffered output reaches the stream.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Reflection;
using static Ixledor.Common.Lib.Helpers.Check;

namespace Ixledor.Common.Lib.Extensions
{
    /// <summary>
    /// Class MailMessageExtensions.
    /// </summary>
    public static class MailMessageExtension
    {
        /// <summary>
        /// Saves a MailMessage in an stream.
        /// </summary>
        /// <param name="message">The MailMessage.</param>
        /// <param name="stream">The stream in which to save the MailMessage.</param>
        /// <remarks>Works like a charm..</remarks>
        public static void SaveAsStream(this MailMessage message, Stream stream)
        {
            Argument.IsNotNull(stream, nameof(stream));
            Argument.IsNotNull(message.From, "MailMessage.From");

            var mailWriterType = typeof(SmtpClient).Assembly.GetType("System.Net.Mail.MailWriter");
            var mailWriterConstructor = mailWriterType.GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Stream) }, null);
            var mailWriter = mailWriterConstructor.Invoke(new object[] { stream });

            var sendMethod = typeof(MailMessage).GetMethod("Send", BindingFlags.NonPublic | BindingFlags.Instance);

            // Send is matched by its parameter count: two or three arguments are supplied, and any
            // other count throws NotSupportedException.
            switch (sendMethod.GetParameters().Length)
            {
                case 2:
                    sendMethod.Invoke(message, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { mailWriter, true }, null);
                    break;
                case 3:
                    sendMethod.Invoke(message, BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { mailWriter, true, true }, null);
                    break;
                default:
                    throw new NotSupportedException("System.Net.Mail.MailWriter.Send() method requires unknowns parameters.");
            }

            // Flush runs only after Send has written the message, and its single argument is
            // passed as null. The stream is left open and is not rewound.
            var closeMethod = mailWriter.GetType().GetMethod("Flush", BindingFlags.NonPublic | BindingFlags.Instance);

            closeMethod.Invoke(mailWriter, BindingFlags.NonPublic | BindingFlags.Instance, null, new object[1], null);
        }
    }
}
