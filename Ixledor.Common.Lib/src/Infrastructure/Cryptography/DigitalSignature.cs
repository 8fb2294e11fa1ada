/*
 * Signs text with an RSA private key supplied by the caller and verifies signatures against one
 * public key embedded in the class. Both paths hash the UTF-8 text with SHA-256 through HashHelper
 * and use PKCS#1 v1.5 formatting with the SHA256 identifier. A signature from SignDataSha256Base64
 * therefore verifies only when it was made with the private key that matches the embedded public
 * key.
 */
namespace Ixledor.Common.Lib.Infrastructure.Cryptography
{
    using System;
    using System.Security.Cryptography;

    using Ixledor.Common.Lib.Extensions;

    public static class DigitalSignature
    {
        private const int KeySize = 2048;
        private const string HashAlgorithmName = "SHA256";

        /// <summary>
        /// RSA public key in the XML format read by FromXmlString; VerifySignature checks every
        /// signature against this key only.
        /// </summary>
        private const string IxledorRsaPublicKeyAsXmlString =
            "<RSAKeyValue><Modulus>o61hzpdYh62OcMoIbbxO3GqpG4DbEqTOewWWjoJ4MTkwga6kxuYMiJwXwgSwgkDcNwbJZ2krLQCKQfUx6bL3TVyj+LZPhRxsSTT9Jlvrza97FxHUIC4xhX8BngkGOZbrYEkwGlUz1WplajfWke5Wf85Sx/Gx5Mv1amvp1vPMt4nZLrqpuc7LJiOQiX+azsAvcJKJZOI9Lr1k8igm3FXTPUkkpykJq1uv8qcchxUZK4dShcxwwIIYc1ZT8wsVkrDO2toAY+IbJB8RkSITNbhOFPeub/YesMMOsLj5zgO/RLiZqv2Uo0NFkpqABfvoN9sEKquOu9OFXr+3s8tY7utm6w==" +
            "</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        public static string SignDataSha256Base64(string privateKey, string contentToSign)
        {
            return Convert.ToBase64String(SignDataSha256(privateKey, contentToSign));
        }

        /// <summary>
        /// privateKey must be RSA key XML that includes the private parameters; a null or empty
        /// argument throws ArgumentException.
        /// </summary>
        public static byte[] SignDataSha256(string privateKey, string contentToSign)
        {
            if (string.IsNullOrEmpty(privateKey))
            {
                throw new ArgumentException("must supply a private key");
            }

            if (string.IsNullOrEmpty(contentToSign))
            {
                throw new ArgumentException("must supply content for signing");
            }

            var hashOfDataToSign = HashHelper.CreateSha256(contentToSign);
            return SignData(privateKey, hashOfDataToSign);
        }

        public static bool VerifySignature(string contentToVerify, string signatureBase64)
        {
            if (string.IsNullOrEmpty(contentToVerify))
            {
                throw new ArgumentException("must supply the content to verify");
            }

            if (string.IsNullOrEmpty(signatureBase64))
            {
                throw new ArgumentException("must supply the signature in base64 format");
            }

            // FormatException is thrown here if the signature is not valid Base64.
            var signature = Convert.FromBase64String(signatureBase64);
            return VerifySignature(HashHelper.CreateSha256(contentToVerify), signature);
        }

        private static byte[] SignData(string privateKey, byte[] hashOfDataToSign)
        {
            // describes an object that is used to perform the actual RSA asymmetric algorithm.
            using (var rsaCsp = new RSACryptoServiceProvider(KeySize))
            {
                // Keeps the imported private key from being stored in a key container.
                rsaCsp.PersistKeyInCsp = false;
                // The supplied key replaces the key that the constructor's KeySize would otherwise
                // give.
                rsaCsp.FromXmlString(privateKey);

                var signatureFormatter = new RSAPKCS1SignatureFormatter(rsaCsp);
                signatureFormatter.SetHashAlgorithm(HashAlgorithmName);
                return signatureFormatter.CreateSignature(hashOfDataToSign);
            }
        }

        private static bool VerifySignature(byte[] hashOfDataToSign, byte[] signature)
        {
            // describes an object that is used to perform the actual RSA asymmetric algorithm.
            using (var rsaCsp = new RSACryptoServiceProvider(KeySize))
            {
                rsaCsp.FromXmlString(IxledorRsaPublicKeyAsXmlString);
                var signatureDeformatter = new RSAPKCS1SignatureDeformatter(rsaCsp);
                signatureDeformatter.SetHashAlgorithm(HashAlgorithmName);
                // Returns false rather than throwing when the signature does not match the hash.
                return signatureDeformatter.VerifySignature(hashOfDataToSign, signature);
            }
        }
    }
}
