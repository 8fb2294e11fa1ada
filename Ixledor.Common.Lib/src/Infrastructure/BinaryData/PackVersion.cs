/*
 * Byte-sized version codes in which several names share a value; Deflate, Aes and Internal all
 * equal One (1).
 */
namespace Ixledor.Common.Lib.Infrastructure.BinaryData
{
    public enum PackVersion : byte
    {
        One = 1,
        Two = 2,
        SevenZip = 3,
        UnEncrypted = 0,
        V1 = One,
        V2 = Two,
        Deflate = One,
        Aes = One,
        Internal = One,
        NewCompress = Two
    }
}
