/*
 * Wraps byte payloads in optional layers. Pack compresses first, using GZip for the current
 * version or Deflate for the older one, and then encrypts the result with the instance password.
 * UnPack expects each layer to start with a PackHeader naming its type and version. It reads the
 * header at the front, strips that layer, and repeats on the result until no valid header is left.
 * The compressors, the encryptor and a password-less helper behind the static Compress and
 * Decompress are created lazily in static fields and shared by every instance. Base64 and XOR
 * variants sit on top of the same paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.Compression;
using Ixledor.Common.Lib.Infrastructure.Cryptography;

namespace Ixledor.Common.Lib.Infrastructure.BinaryData
{
    public class BinaryDataHelper:IBinaryDataHelper
    {
        /// <summary>
        /// Versions written by the bool-based Pack overloads. Data packed with the older version
        /// stays readable because GetCompressor still maps One to Deflate.
        /// </summary>
        public const PackVersion CurrentCompressorVersion = PackVersion.Two;

        public const PackVersion CurrentEncryptionVersion = PackVersion.One;

        static IEncryptor _aes256Encryptor;

        static ICompressor _deflateCompressor;
        static ICompressor _gZipCompressor;
        static IBinaryDataHelper _binaryDataHelper;
        
        /// <summary>
        /// Key for encryption and for the XOR methods; left null when the private constructor is
        /// used.
        /// </summary>
        private readonly string _password;
        public BinaryDataHelper(string password)
        {
            _password = password;
        }

        BinaryDataHelper() { }
        /// <summary>
        /// Password-less instance behind the static Compress and Decompress. Like the other lazy
        /// properties below, it is built on first use and then shared.
        /// </summary>
        static IBinaryDataHelper CompressionBinaryDataHelper => _binaryDataHelper ?? (_binaryDataHelper = new BinaryDataHelper());

        static IEncryptor Aes256Encryptor => _aes256Encryptor ?? (_aes256Encryptor = new Aes256Encryptor());

        static ICompressor DeflateCompressor => _deflateCompressor ?? (_deflateCompressor = new DeflateCompressor(true));
        static ICompressor GZipCompressor => _gZipCompressor ?? (_gZipCompressor = new GZipCompressor(true));

        static ICompressor GetCompressor(PackVersion compressionVersion)
        {
            switch (compressionVersion)
            {
                case PackVersion.One:
                    return DeflateCompressor;
                case PackVersion.Two:
                    return GZipCompressor;
                default:
                    throw new NotSupportedException($"Compression Version: '{compressionVersion}' does not correctly support versioning.");
            }
        }

        static IEncryptor GetEncryption(PackVersion encryptionVersion)
        {
            if (encryptionVersion == PackVersion.One)
            {
                return Aes256Encryptor;
            }

            throw new NotSupportedException($"Encryption Version: '{encryptionVersion}' does not correctly support versioning.");
        }
        
        /// <summary>
        /// Null content returns null, and a null version skips that layer. Compression runs before
        /// encryption, so the encrypted bytes hold compressed data and UnPack meets the encryption
        /// header first.
        /// </summary>
        byte[] Pack(byte[] content, PackVersion? compressionVersion, PackVersion? encryptionVersion)
        {
            if (content == null)
            {
                return null;
            }
            if (compressionVersion != null)
            {
                using (var compressed = MemoryStreamManager.GetStream())
                {
                    // Compress is asynchronous; Wait blocks so the pooled stream is fully written
                    // before ToBytes reads it and the using block disposes it.
                    GetCompressor(compressionVersion.Value).Compress(content.ToStream(), compressed).
                        Wait();
                    content = compressed.ToBytes();
                }
            }
            if (encryptionVersion != null)
            {
                content = GetEncryption(encryptionVersion.Value).Encrypt(content, _password);
            }

            return content;
        }

        /// <summary>
        /// For a value packed with both layers, the loop decrypts, then decompresses, then finds no
        /// header and returns. Each layer met is appended to packHeaders when it is given, in that
        /// outermost-first order.
        /// </summary>
        byte[] UnPack(byte[] content, IList<KeyValuePair<PackType,PackVersion>> packHeaders)
        {
            if (content == null)
            {
                return null;
            }

            var packHeader = new PackHeader(content);

            while (packHeader.PackType.HasValue && packHeader.PackVersion.HasValue)
            {
                if (packHeader.PackType == PackType.Compression)
                {
                    packHeaders?.Add(new KeyValuePair<PackType, PackVersion>(PackType.Compression, packHeader.PackVersion.Value));

                    var compressor = GetCompressor(packHeader.PackVersion.Value);

                    using (var decompressed = MemoryStreamManager.GetStream())
                    {
                        // The whole content, header included, is handed over;
                        // Compressor.Decompress itself skips its header bytes.
                        compressor.Decompress(content.ToStream(), decompressed).Wait();
                        content = decompressed.ToBytes();
                    }
                }

                if (packHeader.PackType == PackType.Encryption)
                {
                    packHeaders?.Add(new KeyValuePair<PackType, PackVersion>(PackType.Encryption, packHeader.PackVersion.Value));

                    // The password is demanded only once an encrypted layer is actually found.
                    Check.Argument.IsNotNull(_password, "Password");

                    content = GetEncryption(packHeader.PackVersion.Value).Decrypt(content, _password);
                }
                // The header is re-read from the new content; content shorter than 17 bytes or not
                // matching the template ends the loop.
                packHeader = new PackHeader(content);
            }

            return content;
        }

        /// <summary>
        /// Null or empty input, bad base64 and any parse exception all yield false rather than
        /// throwing.
        /// </summary>
        public bool IsPacked(string base64String)
        {
            if (string.IsNullOrEmpty(base64String))
            {
                return false;
            }

            try
            {
                var packHeader = new PackHeader(Convert.FromBase64String(base64String));
                return packHeader.IsValidHeader;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public PackVersion GetCurrentVersion(PackType packType)
        {
            switch (packType)
            {
                case PackType.Compression:
                    return CurrentCompressorVersion;
                case PackType.Encryption:
                    return CurrentEncryptionVersion;
                default:
                    throw new NotSupportedException($"PackType: '{packType}' does not correctly support versioning.");
            }
        }

        /// <summary>
        /// Finds the layers by fully unpacking the content; the unpacked bytes are discarded and
        /// only packHeaders is filled.
        /// </summary>
        public void GetPackHeader(byte[] content, IList<KeyValuePair<PackType, PackVersion>> packHeaders)
        {
            UnPack(content, packHeaders);
        }

        /// <summary>
        /// Compression only, at the current compressor version, so no password is needed.
        /// </summary>
        public static byte[] Compress(byte[] content)
        {
            return CompressionBinaryDataHelper.Pack(content, true, false);
        }

        /// <summary>
        /// The password is checked up front only when encryption is requested.
        /// </summary>
        public byte[] Pack(byte[] content, bool useCompression, bool useEncryption)
        {
            if (useEncryption)
            {
                Check.Argument.IsNotNull(_password, "Password");
            }
            return Pack(content, useCompression ? CurrentCompressorVersion : null, useEncryption ? CurrentEncryptionVersion : null);
        }

        /// <summary>
        /// Compression-only path: string to bytes, pack, then base64. A null pack result gives
        /// null.
        /// </summary>
        public string PackBase64String(string contentString, bool useCompression)
        {
            var bytes = contentString.ToBytes();
            var packBytes = Pack(bytes, useCompression, false);
            if (packBytes == null)
            {
                return null;
            }
            return packBytes.ToBase64String();
        }

        /// <summary>
        /// XORs each byte with the password character at the same index modulo the password length,
        /// cut to its low byte. For example, with a 3-character password, byte 7 uses character 1.
        /// It works on a copy, so the input array is left unchanged, and it adds no PackHeader.
        /// </summary>
        public byte[] PackXor(byte[] content)
        {
            byte[] output = content.ToArray();
            for (int i = 0; i < output.Length; i++)
            {
                output[i] = ((byte)(output[i] ^ _password[i % _password.Length]));
            }
            return output;
        }
        /// <summary>
        /// XOR is its own inverse, so this undoes PackXor when the same password is used.
        /// </summary>
        public byte[] UnpackXor(byte[] content)
        {
            byte[] output = content.ToArray(); 
            for (int i = 0; i < output.Length; i++)
            {
                output[i] = ((byte)(_password[i % _password.Length] ^ output[i]));
            }
            return output;
        }

        public string PackBase64String(string contentString, bool useCompression, bool useEncryption)
        {
            if (useEncryption)
            {
                Check.Argument.IsNotNull(_password, "Password");
            }
            var bytes = contentString.ToBytes();
            var packBytes = Pack(bytes, useCompression, useEncryption);
            if (packBytes == null)
            {
                return null;
            }
            return packBytes.ToBase64String();
        }

        public byte[] UnPack(byte[] content)
        {
            return UnPack(content, null);
        }

        /// <summary>
        /// Uses the password-less helper, so it strips compression layers but reaches the password
        /// check if an encrypted layer appears.
        /// </summary>
        public static byte[] Decompress(byte[] content)
        {
            return CompressionBinaryDataHelper.UnPack(content);
        }

        /// <summary>
        /// Reverse of PackBase64String: base64-decode, unpack every layer, then turn the bytes back
        /// into a string.
        /// </summary>
        public string UnPackBase64String(string base64String)
        {
            var bytes = base64String.FromBase64StringToBytes();
            var unpackBytes = UnPack(bytes, null);
            if (unpackBytes == null)
            {
                return null;
            }
            return unpackBytes.GetString();
        }
    }
}
