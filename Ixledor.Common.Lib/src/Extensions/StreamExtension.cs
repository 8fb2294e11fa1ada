using System.IO;

namespace Ixledor.Common.Lib.Extensions
{
    /// <summary>
    /// StreamExtension provies useful extension for Streams.
    /// </summary>
    public static class StreamExtension
    {
        /// <summary>
        /// Returns a copy of all bytes in the byte array or BLOB.
        /// </summary>
        /// <returns></returns>
        public static byte[] ToBytes(this Stream target)
        {
            // The stream is rewound first, so it must support seeking, and the read starts at the
            // beginning whatever the current position.
            target.Position = 0L;
            var buffer = new byte[target.Length];
            target.ReadFully(buffer, 0, buffer.Length);
            return buffer;
        }

        /// <summary>
        /// Returns a copy of the contents that can be translated into a native byte[]. These can be used to easily store in SQL BLOB structures or convert to streams.
        /// </summary>
        /// <returns></returns>
        public static byte[] ToBytes(this Stream target, int offset, int count)
        {
            target.Position = 0L;
            var buffer = new byte[offset + count];
            // Offset is a position in the buffer, not in the stream; reading always begins at
            // stream position 0.
            target.ReadFully(buffer, offset, count);
            return buffer;
        }

        /// <summary>
        /// Reads count bytes into the buffer from offset on, or fewer when the stream ends first:
        /// a single Read call may return fewer bytes than asked, so reading repeats. Returns how
        /// many bytes were read.
        /// </summary>
        internal static int ReadFully(this Stream target, byte[] buffer, int offset, int count)
        {
            var total = 0;
            int read;
            while (total < count && (read = target.Read(buffer, offset + total, count - total)) > 0)
            {
                total += read;
            }
            return total;
        }

        /// <summary>
        /// Returns the entire contents of the StreamExtension as a string.
        /// </summary>
        /// <returns></returns>
        public static string ReadToEnd(this Stream target)
        {
            target.Position = 0L;
            // The reader is not disposed, so the stream stays open.
            var reader = new StreamReader(target);
            return reader.ReadToEnd();
        }
    }
}
