using System;
using System.IO;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.Lib.Helpers
{
    /// <summary>
    /// Tells the bitness of an executable or library from the machine type in its PE header.
    /// </summary>
    public static class WowHelper
    {
        private const int PeHeaderOffsetPosition = 0x3C;
        private const uint PeSignature = 0x00004550; // "PE\0\0"

        /// <summary>
        /// True for x64 and Itanium images, false for x86 images; null when the file is missing,
        /// is not a PE image or is built for another machine.
        /// </summary>
        public static bool? CheckIfExeOrDllIs64Bit(string filePath)
        {
            switch (GetMachineType(filePath))
            {
                case WowMachineType.IMAGE_FILE_MACHINE_AMD64:
                case WowMachineType.IMAGE_FILE_MACHINE_IA64:
                    return true;
                case WowMachineType.IMAGE_FILE_MACHINE_I386:
                    return false;
                default:
                    return null;
            }
        }

        private static WowMachineType GetMachineType(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return WowMachineType.IMAGE_FILE_MACHINE_UNKNOWN;
            }

            using (var reader = new BinaryReader(File.OpenRead(filePath)))
            {
                if (reader.BaseStream.Length < PeHeaderOffsetPosition + 4 || reader.ReadUInt16() != 0x5A4D) // "MZ"
                {
                    return WowMachineType.IMAGE_FILE_MACHINE_UNKNOWN;
                }

                reader.BaseStream.Position = PeHeaderOffsetPosition;
                var peHeaderOffset = reader.ReadInt32();
                if (peHeaderOffset < 0 || peHeaderOffset + 6 > reader.BaseStream.Length)
                {
                    return WowMachineType.IMAGE_FILE_MACHINE_UNKNOWN;
                }

                reader.BaseStream.Position = peHeaderOffset;
                return reader.ReadUInt32() == PeSignature
                    ? (WowMachineType)reader.ReadUInt16()
                    : WowMachineType.IMAGE_FILE_MACHINE_UNKNOWN;
            }
        }
    }
}
