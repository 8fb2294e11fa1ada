using System;
using System.IO;
using System.Text;
using Ixledor.Common.Lib.Infrastructure.BinaryData;

namespace Ixledor.Common.Lib.Extensions
{
    /// <summary>
    /// Extensions for byte arrays.
    /// </summary>
    public static class ByteExtension
    {
        public static MemoryStream ToStream(this byte[] target)
        {
            return MemoryStreamManager.GetStream(target);
        }

        public static string ToBase64String(this byte[] target)
        {
            return Convert.ToBase64String(target);
        }

        /// <summary>
        /// Reads the bytes as UTF-8 text.
        /// </summary>
        public static string GetString(this byte[] target)
        {
            return Encoding.UTF8.GetString(target);
        }

        public static string ToHexadecimalString(this byte[] target, bool upperCase)
        {
            var builder = new StringBuilder(target.Length * 2);
            foreach (var value in target)
            {
                builder.Append(value.ToString(upperCase ? "X2" : "x2"));
            }

            return builder.ToString();
        }
    }
}
