/*
 * Hands out MemoryStream instances. When the UseRecyclableMemoryStream app setting is true, they
 * come from a pooling Microsoft.IO RecyclableMemoryStreamManager; otherwise plain MemoryStream
 * objects are created. The choice is made once, in the static constructor, and holds for the life
 * of the process.
 */
using System;
using System.IO;
using Ixledor.Common.Lib.Infrastructure.Configuration;
using Microsoft.IO;

namespace Ixledor.Common.Lib.Infrastructure.BinaryData
{
    public static class MemoryStreamManager
    {
        /// <summary>
        /// Null when pooling is off; each GetStream overload tests it to pick its path.
        /// </summary>
        private static readonly RecyclableMemoryStreamManager RecyclableMemoryStream;

        static MemoryStreamManager()
        {
            if (UseRecyclableMemoryStream())
            {
                RecyclableMemoryStream = new RecyclableMemoryStreamManager();
            }
        }


        private static void StatisticsRecyclableMemoryStream()
        {
        }


        public static MemoryStream GetStream()
        {
            if (RecyclableMemoryStream == null)
            {
                return new MemoryStream();
            }

            StatisticsRecyclableMemoryStream();

            return RecyclableMemoryStream.GetStream();
        }

        public static MemoryStream GetStream(int requiredSize)
        {
            if (RecyclableMemoryStream == null)
            {
                // Capacity pre-sizes the buffer to requiredSize bytes; the stream still grows if
                // written past it.
                return new MemoryStream() {Capacity = requiredSize};
            }
                
            StatisticsRecyclableMemoryStream();

            return RecyclableMemoryStream.GetStream(null, requiredSize);
        }

        public static MemoryStream GetStream(byte[] buffer)
        {
            if (RecyclableMemoryStream == null)
            {
                // A plain MemoryStream over buffer uses that array directly and cannot grow beyond
                // its length.
                return new MemoryStream(buffer);
            }

            StatisticsRecyclableMemoryStream();

            return RecyclableMemoryStream.GetStream(null, buffer, 0, buffer.Length);
        }


        /// <summary>
        /// A missing setting gives false. Any exception while reading or converting it is swallowed
        /// and also gives false, so a bad value cannot break the static constructor.
        /// </summary>
        private static bool UseRecyclableMemoryStream()
        {
            var result = false;
            try
            {
                result = new ConfigurationManagerWrapper().GetAppSetting("UseRecyclableMemoryStream", false);
            }
            catch (Exception)
            {
                //ignore
            }
            return result;
        }


    }
}
