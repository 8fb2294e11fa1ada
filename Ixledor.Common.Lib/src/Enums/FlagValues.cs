/*
 * Single-bit values named BitNN_value, where value is 2 raised to NN minus one: Bit01_1 is 2^0 and
 * Bit31_1073741824 is 2^30. Bit00_0 is zero and sets no bit.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum FlagValues
  {
    Bit00_0 = 0,
    Bit01_1 = 1,
    Bit02_2 = 2,
    Bit03_4 = 4,
    Bit04_8 = 8,
    Bit05_16 = 16,
    Bit06_32 = 32,
    Bit07_64 = 64,
    Bit08_128 = 128,
    Bit09_256 = 256,
    Bit10_512 = 512,
    Bit11_1024 = 1024,
    Bit12_2048 = 2048,
    Bit13_4096 = 4096,
    Bit14_8192 = 8192,
    Bit15_16384 = 16384,
    Bit16_32768 = 32768,
    Bit17_65536 = 65536,
    Bit18_131072 = 131072,
    Bit19_262144 = 262144,
    Bit20_524288 = 524288,
    Bit21_1048576 = 1048576,
    Bit22_2097152 = 2097152,
    Bit23_4194304 = 4194304,
    Bit24_8388608 = 8388608,
    Bit25_16777216 = 16777216,
    Bit26_33554432 = 33554432,
    Bit27_67108864 = 67108864,
    Bit28_134217728 = 134217728,
    Bit29_268435456 = 268435456,
    Bit30_536870912 = 536870912,
    Bit31_1073741824 = 1073741824
  }
}
