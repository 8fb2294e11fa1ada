namespace Ixledor.Common.Lib.Enums
{
  /// <summary>
  /// Definitions for image file machine types to use with the WOW64 subsystem.
  /// </summary>
  /// <remarks>
  /// http://msdn.microsoft.com/en-us/library/windows/desktop/ms680339(v=vs.85).aspx
  /// </remarks>
  public enum WowMachineType : ushort
  {
    /// <summary>
    /// The contents of the file are assumed to be applicable to any machine type.
    /// </summary>
    IMAGE_FILE_MACHINE_UNKNOWN = 0x0,
    /// <summary>
    /// Matsushita AM33
    /// </summary>
    IMAGE_FILE_MACHINE_AM33 = 0x1d3,
    /// <summary>
    /// x64
    /// </summary>
    IMAGE_FILE_MACHINE_AMD64 = 0x8664,
    /// <summary>
    /// ARM little endian
    /// </summary>
    IMAGE_FILE_MACHINE_ARM = 0x1c0,
    /// <summary>
    /// EFI byte code
    /// </summary>
    IMAGE_FILE_MACHINE_EBC = 0xebc,
    /// <summary>
    /// Intel 386 or later processors and compatible processors
    /// </summary>
    IMAGE_FILE_MACHINE_I386 = 0x14c,
    /// <summary>
    /// Intel Itanium processor family
    /// </summary>
    IMAGE_FILE_MACHINE_IA64 = 0x200,
    /// <summary>
    /// Mitsubishi M32R little endian
    /// </summary>
    IMAGE_FILE_MACHINE_M32R = 0x9041,
    /// <summary>
    /// MIPS16
    /// </summary>
    IMAGE_FILE_MACHINE_MIPS16 = 0x266,
    /// <summary>
    /// MIPS with FPU
    /// </summary>
    IMAGE_FILE_MACHINE_MIPSFPU = 0x366,
    /// <summary>
    /// MIPS16 with FPU
    /// </summary>
    IMAGE_FILE_MACHINE_MIPSFPU16 = 0x466,
    /// <summary>
    /// Power PC little endian
    /// </summary>
    IMAGE_FILE_MACHINE_POWERPC = 0x1f0,
    /// <summary>
    /// Power PC with floating point support
    /// </summary>
    IMAGE_FILE_MACHINE_POWERPCFP = 0x1f1,
    /// <summary>
    /// MIPS little endian
    /// </summary>
    IMAGE_FILE_MACHINE_R4000 = 0x166,
    /// <summary>
    /// Hitachi SH3
    /// </summary>
    IMAGE_FILE_MACHINE_SH3 = 0x1a2,
    /// <summary>
    /// Hitachi SH3 DSP
    /// </summary>
    IMAGE_FILE_MACHINE_SH3DSP = 0x1a3,
    /// <summary>
    /// Hitachi SH4
    /// </summary>
    IMAGE_FILE_MACHINE_SH4 = 0x1a6,
    /// <summary>
    /// Hitachi SH5
    /// </summary>
    IMAGE_FILE_MACHINE_SH5 = 0x1a8,
    /// <summary>
    /// Thumb
    /// </summary>
    IMAGE_FILE_MACHINE_THUMB = 0x1c2,
    /// <summary>
    /// MIPS little-endian WCE v2
    /// </summary>
    IMAGE_FILE_MACHINE_WCEMIPSV2 = 0x169
  }
}
