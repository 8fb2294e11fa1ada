using System;
using Ixledor.Common.Lib.Infrastructure.Cryptography;

namespace Ixledor.Common.Lib.Extensions
{
    /// <summary>
	/// Contains a collection of extension methods that help with all aspects of GUID.
    /// </summary>
    public static class GuidExtension
    {
        /// <summary>
        /// Returns a 22-byte, URL friendly Guid Base64 encoded string.
        /// </summary>
        /// <param name="target">The target guid.</param>
        public static string Shrink(this Guid target)
        {
            // Base64 of 16 bytes is 24 characters ending in "==", so 22 characters keep all the
            // data. "/" and "+" are swapped for URL safe characters. Guid.Empty gives null rather
            // than a string.
            return target == Guid.Empty
                ? null
                : Convert.ToBase64String(target.ToByteArray()).Replace("/", "_")
                         .Replace("+", "-")
                         .Substring(0, 22);
        }

        /// <summary>
        /// Returns a true if Guid.Empty
        /// </summary>
        public static bool IsEmpty(this Guid target)
        {
            return target == Guid.Empty;
        }

        /// <summary>
        /// Perform a cryptographic (ht MD5) XOR opporation to the GUID.
        /// </summary>
        public static Guid ToGuidXorMd5(this Guid target, string content)
        {
            // Only the first 16 bytes of the hash are used, one per GUID byte. XOR with the same
            // content reverses the change, so applying it twice returns the original GUID.
            var md5Bytes = HashHelper.CreateMd5(content);
            var guidBytes = target.ToByteArray();
            for (var i = 0; i < 16; i++)
            {
                guidBytes[i] ^= md5Bytes[i];
            }
            return new Guid(guidBytes);
        }
    }
}
