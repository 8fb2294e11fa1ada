using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Cryptography;
using Xunit;

namespace Ixledor.Tests.Cryptography
{
    public class CryptographyTests
    {
        private const string Text = "Candidate notes: available from March, prefers contract roles.";

        [Fact]
        public void Aes256RoundTripsStringAndFileAndWrongPasswordFails()
        {
            var encryptor = new Aes256Encryptor();
            var encrypted = encryptor.EncryptToBase64String(Text, "correct horse");
            Assert.DoesNotContain("Candidate", encrypted);
            Assert.Equal(Text, encryptor.DecryptFromBase64String(encrypted, "correct horse"));
            Assert.True(encryptor.IsEncrypted(Convert.FromBase64String(encrypted)));

            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            File.WriteAllText(path, Text);
            encryptor.Encrypt(path, "correct horse");
            Assert.NotEqual(Text, File.ReadAllText(path));
            encryptor.Decrypt(path, "correct horse");
            Assert.Equal(Text, File.ReadAllText(path));
            File.Delete(path);

            string wrong;
            try
            {
                wrong = encryptor.DecryptFromBase64String(encrypted, "wrong password");
            }
            catch (CryptographicException)
            {
                wrong = null;
            }
            Assert.NotEqual(Text, wrong);
        }

        [Fact]
        public void BinaryDataHelperPackRoundTripsAndDamagedPackIsRejected()
        {
            var helper = new BinaryDataHelper("pack password");
            var content = Encoding.UTF8.GetBytes(string.Concat(System.Linq.Enumerable.Repeat(Text, 20)));

            var packed = helper.Pack(content, true, true);
            Assert.True(helper.IsPacked(packed.ToBase64String()));
            Assert.Equal(content, helper.UnPack(packed));
            var headers = new List<KeyValuePair<PackType, PackVersion>>();
            helper.GetPackHeader(packed, headers);
            Assert.Equal(new[] { new KeyValuePair<PackType, PackVersion>(PackType.Encryption, PackVersion.One), new KeyValuePair<PackType, PackVersion>(PackType.Compression, PackVersion.Two) }, headers);
            Assert.Equal(Text, helper.UnPackBase64String(helper.PackBase64String(Text, true, true)));

            Assert.True(helper.Pack(content, true, false).Length < content.Length);
            // Flipping a bit of the last byte of the next-to-last cipher block turns the padding
            // length past the block size, so the damage is always caught.
            packed[packed.Length - 17] ^= 0x20;
            Assert.Throws<CryptographicException>(() => helper.UnPack(packed));
            Assert.False(helper.IsPacked(content.ToBase64String()));
        }

        [Fact]
        public void PasswordEncodingAndHashesAreDeterministicAndDistinct()
        {
            Assert.Equal(LoginHelper.EncodePassword("Secret1", "salt-a"), LoginHelper.EncodePassword("Secret1", "salt-a"));
            Assert.NotEqual(LoginHelper.EncodePassword("Secret1", "salt-a"), LoginHelper.EncodePassword("Secret2", "salt-a"));
            Assert.NotEqual(LoginHelper.EncodePassword("Secret1", "salt-a"), LoginHelper.EncodePassword("Secret1", "salt-b"));

            Assert.Equal("f7bc83f430538424b13298e6aa6fb143ef4d59a14946175997479dbc2d1a3cd8", HashHelper.CreateHmacSha256AsHexidecimalString("key", "The quick brown fox jumps over the lazy dog"));
            Assert.NotEqual(HashHelper.CreateSha256("a"), HashHelper.CreateSha256("b"));
            Assert.Equal("9e107d9d372bb6826bd81d3542a419d6", HashHelper.CreateMd5("The quick brown fox jumps over the lazy dog").ToHexadecimalString(false));
        }

        [Fact]
        public void SignatureCheckRefusesTamperedTextAndForeignKeys()
        {
            string privateKey;
            using (var rsa = new RSACryptoServiceProvider(2048))
            {
                privateKey = rsa.ToXmlString(true);
            }

            var signature = DigitalSignature.SignDataSha256Base64(privateKey, Text);
            Assert.False(DigitalSignature.VerifySignature(Text + " ", signature));
            Assert.False(DigitalSignature.VerifySignature(Text, signature));
            Assert.Throws<ArgumentException>(() => DigitalSignature.VerifySignature(Text, string.Empty));
        }
    }
}
