/*
 * Abstract base for password-based encryptors. It builds the encryption pack header once, from the
 * pack version the subclass passes in. It also exposes a file-system wrapper, created in the
 * static constructor and shared by every subclass through the static File field.
 */
namespace Ixledor.Common.Lib.Infrastructure.Cryptography
{
    using Ixledor.Common.Lib.Infrastructure.BinaryData;
    using Ixledor.Common.Lib.Infrastructure.File;

    public abstract class Encryptor : IEncryptor
    {
        protected static readonly IFile File;
        /// <summary>
        /// Header bytes for PackType.Encryption at this instance's version; subclasses write them
        /// first in each package and IsEncrypted compares input against them.
        /// </summary>
        protected readonly byte[] PackHeaderBytes;

        public PackVersion PackVersion { get; private set; }

        public bool UsePackHeader { get; set; }

        static Encryptor()
        {
            File = new FileWrapper();
        }

        protected Encryptor(PackVersion packVersion)
        {
            var packHeader = new PackHeader(PackType.Encryption, packVersion);
            PackHeaderBytes = packHeader.Bytes;
            PackVersion = packVersion;
        }

        public abstract byte[] Encrypt(byte[] content, string password);

        public abstract void Encrypt(string sourceFilePath, string password, string destinationFilePath = null);

        public abstract string EncryptToBase64String(string content, string password);

        public abstract byte[] Decrypt(byte[] encryptedContentAsBytes, string password);

        public abstract void Decrypt(string sourceFilePath, string password, string destinationFilePath = null);

        public abstract string DecryptFromBase64String(string base64EncryptedContent, string password);

        public abstract bool IsEncrypted(byte[] content);
    }
}
