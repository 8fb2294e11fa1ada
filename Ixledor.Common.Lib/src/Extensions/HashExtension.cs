using Ixledor.Common.Lib.Infrastructure.Cryptography;

namespace Ixledor.Common.Lib.Extensions
{
    /// <summary>
    /// Hash extensions for strings.
    /// </summary>
    public static class HashExtension
    {
        /// <summary>
        /// The MD5 hash of the string's UTF-8 bytes.
        /// </summary>
        public static byte[] CreateMd5(this string content)
        {
            return HashHelper.CreateMd5(content);
        }
    }
}
