/*
 * Hashes a byte array with SHA-256 and returns the digest as a hexadecimal string through the
 * library's extension.
 */
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.Cryptography;

namespace Ixledor.Common.Deployment.Helpers
{
    public static class FileHashHelper
    {
        public static string CreateHashAsHexadecimalString(byte[] content)
        {
            var hashBytes = HashHelper.CreateSha256(content);
            return hashBytes.ToHexadecimalString(false);
        }
    }
}
