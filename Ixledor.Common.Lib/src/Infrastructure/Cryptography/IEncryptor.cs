/*
 * Describes password-based encryption of byte arrays, files and Base64 strings, each with a
 * matching decrypt. It also exposes a PackVersion and a probe that reports whether content is
 * encrypted.
 */
using Ixledor.Common.Lib.Infrastructure.BinaryData;

namespace Ixledor.Common.Lib.Infrastructure.Cryptography
{
    public interface IEncryptor
    {
        PackVersion PackVersion { get; }

        byte[] Encrypt(byte[] content, string password);

        void Encrypt(string sourceFilePath, string password, string destinationFilePath = null);

        string EncryptToBase64String(string content, string password);

        byte[] Decrypt(byte[] encryptedContentAsBytes, string password);

        void Decrypt(string sourceFilePath, string password, string destinationFilePath = null);

        string DecryptFromBase64String(string base64EncryptedContent, string password);

        /// <summary>
        /// The probe takes raw bytes only; there is no file or Base64 overload of it here.
        /// </summary>
        bool IsEncrypted(byte[] content);
    }
}
