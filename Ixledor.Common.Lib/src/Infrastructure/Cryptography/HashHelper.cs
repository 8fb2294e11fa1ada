/*
 * Computes HMAC-SHA256, MD5 and SHA-256 digests. String overloads encode their input as UTF-8 and
 * forward to the byte overloads. Each call creates and disposes its own algorithm instance, so no
 * hashing state is shared between calls.
 */
namespace Ixledor.Common.Lib.Infrastructure.Cryptography
{
    using System.Security.Cryptography;
    using System.Text;

    using Ixledor.Common.Lib.Extensions;

    public static class HashHelper
    {
        public static string CreateHmacSha256AsHexidecimalString(string key, string content)
        {
            // The 32-byte HMAC becomes a 64-character hexadecimal string.
            return CreateHmacSha256(key, content).ToHexadecimalString(false);
        }

        public static byte[] CreateHmacSha256(string key, string content)
        {
            byte[] keyInBytes = Encoding.UTF8.GetBytes(key);
            byte[] contentInBytes = Encoding.UTF8.GetBytes(content);
            return CreateHmacSha256(keyInBytes, contentInBytes);
        }

        public static byte[] CreateHmacSha256(byte[] key, byte[] content)
        {
            // Any key length is accepted; HMACSHA256 hashes keys longer than its 64-byte block
            // before use.
            using (var hmacSha256 = new HMACSHA256(key))
            {
                return hmacSha256.ComputeHash(content);
            }
        }

        public static byte[] CreateMd5(string content)
        {
            return CreateMd5(Encoding.UTF8.GetBytes(content));
        }

        public static byte[] CreateMd5(byte[] content)
        {
            using (var md5 = MD5.Create())
            {
                return md5.ComputeHash(content);
            }
        }

        public static byte[] CreateSha256(string content)
        {
            return CreateSha256(Encoding.UTF8.GetBytes(content));
        }

        public static byte[] CreateSha256(byte[] content)
        {
            using (var sha256 = SHA256.Create())
            {
                // Returns 32 bytes; DigitalSignature signs and verifies this digest.
                return sha256.ComputeHash(content);
            }
        }
    }
}
