/*
 * Builds a password of the requested length from a 62-character set of lower-case letters, digits
 * and upper-case letters. Zero or a negative length gives an empty string.
 */
using System.Security.Cryptography;
using System.Text;
using System;

namespace Ixledor.Common.Lib.Helpers
{
    static public class SecurityHelper
    {
        static public string GenerateRandomPassword(int length)
        {
            StringBuilder password = new StringBuilder();

            // Mixed upper/lower case letters and digits
            string mixedAlfanumeric = "abcdefghijklmnopqrstuvwxyz0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

            using (var random = new RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[4];
                for (var i = 0; i < length; i++)
                {
                    random.GetBytes(buffer);
                    // Each character uses four fresh random bytes read as an unsigned integer,
                    // reduced modulo 62 to an index. For example, a value of 100 gives index 38,
                    // which is 'C'.
                    char ch = mixedAlfanumeric[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)mixedAlfanumeric.Length)];
                    password.Append(ch);
                }
            }

            return password.ToString();
        }
    }
}
