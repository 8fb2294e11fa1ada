using System.IO;

namespace Ixledor.Integrations.Microsoft.Word.Extension
{
    /// <summary>
    /// Extensions for byte arrays.
    /// </summary>
    public static class ByteArrayExtension
    {
        /// <summary>
        /// Writes all bytes to the stream at its current position.
        /// </summary>
        public static void CopyTo(this byte[] source, Stream target)
        {
            target.Write(source, 0, source.Length);
        }
    }
}
