using System;
using System.Security.Cryptography;
using System.Text;

namespace Ixledor.Common.Lib.Helpers
{
    public static class LoginHelper
    {
        public static string AddPrefixDatabaseName(string dataBaseName, string userName)
        {
            if (userName.StartsWith(dataBaseName))
            {
                return userName;
            }
            return string.Format(dataBaseName + "_" + userName);
        }

        public static string RemovePrefixDatabaseName(string dataBaseName, string userName)
        {
            if (!userName.StartsWith(dataBaseName + "_"))
            {
                return userName;
            }
            return userName.Remove(0, dataBaseName.Length + 1);
        }

        public static string RemovePrefixDatabaseName(string dataBaseName, string userName,string replaceInMessage)
        {
            var replaceString = RemovePrefixDatabaseName(dataBaseName, userName);
            var userNameToFind = AddPrefixDatabaseName(dataBaseName, replaceString);
            return replaceInMessage.Replace(userNameToFind, replaceString);
        }

        public static string EncodePassword(string toEncode, string hashString)
        {
            // First we need to turn the input into a byte array.
            byte[] toEncodeAsBytes = Encoding.UTF8.GetBytes(toEncode);

            // Then, we need to XOR with our hash.

            // For each byte in our array from above...
            for (int i = 0; i < toEncodeAsBytes.Length; i++)
            {
                // XOR the byte at this position with the byte in this location
                // in the hash. We need to keep track of where we are with the % (mod) operator.
                toEncodeAsBytes[i] = (byte)(toEncodeAsBytes[i] ^ hashString[i % hashString.Length]);
            }

            // Now we take the encoded page and hash it (with SHA256 this time)
            var s256 = new SHA256Managed();
            byte[] hashBytes = s256.ComputeHash(toEncodeAsBytes);

            // Finally return the newly created hash as a base64 encoded string.
            return Convert.ToBase64String(hashBytes);
        }
    }
}
