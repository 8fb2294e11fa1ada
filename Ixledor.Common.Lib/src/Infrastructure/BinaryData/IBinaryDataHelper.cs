/*
 * Describes wrapping byte arrays and strings with optional compression and encryption, then
 * reversing the wrapping. Pack headers are read back as pairs of PackType and PackVersion. There
 * is also a separate XOR pack and unpack pair.
 */
using System.Collections.Generic;
using Ixledor.Common.Lib.Infrastructure.Cryptography;

namespace Ixledor.Common.Lib.Infrastructure.BinaryData
{
    public interface IBinaryDataHelper
    {
        bool IsPacked(string data);

        PackVersion GetCurrentVersion(PackType packType);

        /// <summary>
        /// Returns nothing and fills the list the caller passes in, so the caller owns that
        /// collection.
        /// </summary>
        void GetPackHeader(byte[] content, IList<KeyValuePair<PackType, PackVersion>> packHeaders);

        byte[] Pack(byte[] content, bool useCompression, bool useEncryption);

        string PackBase64String(string contentString, bool useCompression);

        byte[] PackXor(byte[] content);

        byte[] UnpackXor(byte[] content);

        string PackBase64String(string contentString, bool useCompression, bool useEncryption);

        byte[] UnPack(byte[] content);

        string UnPackBase64String(string base64String);        
    }
}
