/*
 * Encrypts and decrypts byte arrays, files and Base64 strings with AES-256 in CBC mode, using a
 * key derived from a password. Encrypt derives a 32-byte key and a fresh 16-byte salt with PBKDF2.
 * Aes256Encryption then adds a random IV and writes the package as pack header, salt, IV and
 * ciphertext. Decrypt reads the salt back from its fixed offset, derives the same key and lets
 * Aes256Decryption read the IV and decrypt the rest. The file and string overloads only convert
 * data to and from bytes around these two paths.
 */
namespace Ixledor.Common.Lib.Infrastructure.Cryptography
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;

    using Ixledor.Common.Lib.Helpers;
    using Ixledor.Common.Lib.Infrastructure.BinaryData;

    public class Aes256Encryptor : Encryptor
    {
        #region Constants

        private const int Aes256BlockBitSize = 128;

        private const int Aes256KeyBitSize = 256;

        private const CipherMode Aes256CipherMode = CipherMode.CBC;

        private const PaddingMode Aes256PaddingMode = PaddingMode.PKCS7;

        /// <summary>
        /// Salt length of 16 bytes; Aes256Decryption also sizes the IV from this value, which
        /// matches because the IV is 16 bytes as well.
        /// </summary>
        private const int SaltBitSize = 128;

        /// <summary>
        /// PBKDF2 iteration count; encryption and decryption must use the same value, otherwise the
        /// derived keys differ and existing packages cannot be decrypted.
        /// </summary>
        private const int Iterations = 10000;

        #endregion

        #region Constructors and Finalizers

        public Aes256Encryptor() : base(PackVersion.One) { }

        #endregion

        #region Public Methods and Operators

        public override byte[] Encrypt(byte[] content, string password)
        {
            Check.Argument.IsNotEmpty(content, nameof(content));
            Check.Argument.IsNotEmpty(password, nameof(password));

            // Passing a salt size makes Rfc2898DeriveBytes generate a new random salt, so
            // encrypting the same content twice with the same password yields different keys and
            // output.
            using (var derivedKey = new Rfc2898DeriveBytes(password, GetByteLength(SaltBitSize), Iterations))
            {
                var saltBytes = derivedKey.Salt;
                var encryptionKeyBytes = derivedKey.GetBytes(GetByteLength(Aes256KeyBitSize));
                return Aes256Encryption(content, encryptionKeyBytes, saltBytes);
            }
        }

        /// <summary>
        /// Reads the whole source file, encrypts it in memory and writes the result to the
        /// destination, or back over the source when no destination is given.
        /// </summary>
        public override void Encrypt(string sourceFilePath, string password, string destinationFilePath = null)
        {
            ValidateFilePaths(sourceFilePath, destinationFilePath);

            var contentBytes = FileIoHelper.GetBytesFromFile(sourceFilePath);
            var encryptedBytes = Encrypt(contentBytes, password);
            // File here is the inherited IFile wrapper, not System.IO.File.
            File.WriteAllBytes(destinationFilePath ?? sourceFilePath, encryptedBytes);
        }

        public override string EncryptToBase64String(string content, string password)
        {
            Check.Argument.IsNotEmpty(content, nameof(content));
            Check.Argument.IsNotEmpty(password, nameof(password));

            // Strings are encrypted as UTF-8 bytes, and DecryptFromBase64String decodes with
            // UTF-8, so the two methods round-trip any string.
            var contentBytes = Encoding.UTF8.GetBytes(content);
            var encryptedBytes = Encrypt(contentBytes, password);
            return Convert.ToBase64String(encryptedBytes);
        }

        /// <summary>
        /// Expects the layout written by Aes256Encryption. A wrong password derives a different
        /// key, which typically fails the PKCS7 padding check and throws CryptographicException.
        /// </summary>
        public override byte[] Decrypt(byte[] encryptedContentAsBytes, string password)
        {
            Check.Argument.IsNotEmpty(encryptedContentAsBytes, nameof(encryptedContentAsBytes));
            Check.Argument.IsNotEmpty(password, nameof(password));

            // get the salt from the encrypted bytes
            var salt = new byte[GetByteLength(SaltBitSize)];
            // The salt follows the header directly; with a header of h bytes it occupies bytes h
            // to h+15.
            Array.Copy(encryptedContentAsBytes, PackHeaderBytes.Length, salt, 0, salt.Length);

            // encryptionKey is what we really need to decrypt
            using (var derivedKey = new Rfc2898DeriveBytes(password, salt, Iterations))
            {
                var encryptionKeyBytes = derivedKey.GetBytes(GetByteLength(Aes256KeyBitSize));
                return Aes256Decryption(encryptedContentAsBytes, encryptionKeyBytes);
            }
        }
        /// <summary>
        /// Decrypts the specified source file and saving it to the destination. 
        /// Leave the destination empty to overwrite the source file.
        /// </summary>
        /// <param name="sourceFilePath">The source file path.</param>
        /// <param name="password">The password.</param>
        /// <param name="destinationFilePath">The destination file path.</param>
        /// <exception cref="System.ArgumentException">
        /// sourceFilePath cannot be null or empty.
        /// or
        /// sourceFilePath: file could not be found at:  + sourceFilePath
        /// or
        /// destinationFilePath: directory does not exist at:  + destinationFilePath
        /// </exception>
        public override void Decrypt(string sourceFilePath, string password, string destinationFilePath = null)
        {
            ValidateFilePaths(sourceFilePath, destinationFilePath);

            var encryptedBytes = FileIoHelper.GetBytesFromFile(sourceFilePath);
            var decryptedBytes = Decrypt(encryptedBytes, password);
            File.WriteAllBytes(destinationFilePath ?? sourceFilePath, decryptedBytes);
        }

        /// <summary>
        /// Convert.FromBase64String throws FormatException when the input is not valid Base64.
        /// </summary>
        public override string DecryptFromBase64String(string base64EncryptedContent, string password)
        {
            Check.Argument.IsNotEmpty(base64EncryptedContent, nameof(base64EncryptedContent));
            Check.Argument.IsNotEmpty(password, nameof(password));

            var encryptedBytes = Convert.FromBase64String(base64EncryptedContent);
            var decryptedBytes = Decrypt(encryptedBytes, password);
            return decryptedBytes != null ? Encoding.UTF8.GetString(decryptedBytes) : null;
        }

        /// <summary>
        /// Reports whether content starts with this encryptor's pack header, comparing only those
        /// leading bytes; null or shorter input returns false instead of throwing.
        /// </summary>
        public override bool IsEncrypted(byte[] content)
        {
            if (content == null || content.Length < PackHeaderBytes.Length)
            {
                return false;
            }

            var packHeaderBytes = new byte[PackHeaderBytes.Length];
            Array.Copy(content, 0, packHeaderBytes, 0, packHeaderBytes.Length);
            return packHeaderBytes.SequenceEqual(PackHeaderBytes);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Encrypts under the key with a new random IV, then concatenates header, salt, IV and
        /// ciphertext. PKCS7 rounds the content up to the next multiple of 16 and always adds at
        /// least one byte: 5 bytes become 16 and 16 bytes become 32. The package is therefore the
        /// header length plus 32 plus that ciphertext length.
        /// </summary>
        private byte[] Aes256Encryption(byte[] content, byte[] encryptionKey, byte[] saltAsBytes)
        {
            byte[] encryptedValue;
            byte[] iv;
            using (var aesManaged = CreateAes256())
            {
                // Initialization Vector. MAY be transferred along with ciphertext. Must be unpredictable. Must be 16 bytes.
                aesManaged.GenerateIV();
                iv = aesManaged.IV;

                using (var encryptor = aesManaged.CreateEncryptor(encryptionKey, iv))
                using (var ms = MemoryStreamManager.GetStream())
                using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                {
                    cs.Write(content, 0, content.Length);
                    // Writes the final padded block; without this step the last block would be
                    // missing from ms.
                    cs.FlushFinalBlock();
                    encryptedValue = ms.ToArray();
                }
            }

            using (var ms = MemoryStreamManager.GetStream())
            using (var bw = new BinaryWriter(ms))
            {
                bw.Write(PackHeaderBytes); // must include the PackHeader to indicate it's encrypted
                bw.Write(saltAsBytes); // 16 bytes
                bw.Write(iv); // must 16 bytes
                bw.Write(encryptedValue);
                bw.Flush();
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Skips the header and salt to read the IV, then treats every remaining byte as
        /// ciphertext.
        /// </summary>
        private byte[] Aes256Decryption(byte[] content, byte[] encryptionKey)
        {
            var startIndex = PackHeaderBytes.Length + GetByteLength(SaltBitSize);

            using (var aesManaged = CreateAes256())
            {
                var iv = new byte[GetByteLength(SaltBitSize)];
                Array.Copy(content, startIndex, iv, 0, iv.Length);

                using (var decryptor = aesManaged.CreateDecryptor(encryptionKey, iv))
                using (var ms = MemoryStreamManager.GetStream())
                using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Write))
                {
                    // Ciphertext runs from the header length plus 32 to the end; a package of the
                    // header length plus 48 bytes holds 16 ciphertext bytes.
                    cs.Write(content, startIndex + iv.Length, content.Length - startIndex - iv.Length);
                    cs.FlushFinalBlock();
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// Creates a AES 256 managed object.
        /// </summary>
        /// <returns>An AES 256 managed object representation.</returns>
        private static AesManaged CreateAes256()
        {
            return new AesManaged
            {
                KeySize = Aes256KeyBitSize,
                BlockSize = Aes256BlockBitSize,
                Mode = Aes256CipherMode,
                Padding = Aes256PaddingMode
            };
        }

        /// <summary>
        /// Gets the length of the byte.
        /// </summary>
        /// <param name="bitLength">The bit length required.</param>
        /// <returns>The byte equivalent bit length.</returns>
        private static int GetByteLength(int bitLength)
        {
            // Integer division: 128 gives 16 and 256 gives 32, and a size that is not a multiple
            // of 8 is rounded down.
            return bitLength / 8;
        }
        
        /// <summary>
        /// Throws ArgumentException when the source path is empty or its file is missing, or when a
        /// destination is given whose directory does not exist; a null or empty destination passes.
        /// </summary>
        private static void ValidateFilePaths(string sourceFilePath, string destinationFilePath)
        {
            Check.Argument.IsNotEmpty(sourceFilePath, nameof(sourceFilePath));

            if (string.IsNullOrEmpty(sourceFilePath))
            {
                throw new ArgumentException("sourceFilePath cannot be null or empty.");
            }
            if (!File.Exists(sourceFilePath))
            {
                throw new ArgumentException($"sourceFilePath: file could not be found at: {sourceFilePath}");
            }
            // GetDirectoryFromPath keeps the path up to and including its last backslash. A
            // destination with no backslash gives an empty string, which fails the directory check
            // and throws.
            if (!string.IsNullOrEmpty(destinationFilePath) && !File.DirectoryExists(File.GetDirectoryFromPath(destinationFilePath)))
            {
                throw new ArgumentException($"destinationFilePath: directory does not exist at: {destinationFilePath}");
            }
        }

        #endregion
    }
}
