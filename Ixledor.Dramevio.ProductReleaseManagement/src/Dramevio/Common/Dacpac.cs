/*
 * Holds the key constant that ProductReleaseFileAdaptor passes to its BinaryDataHelper.
 */
using System.IO.Compression;

namespace Ixledor.Dramevio.Common
{
    public struct Dacpac
    {
        public const string EncryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";
    }
}
