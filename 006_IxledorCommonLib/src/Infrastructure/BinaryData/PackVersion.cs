namespace Ixledor.Common.Lib.Infrastructure.BinaryData
{
    /// <summary>
    /// Pack format versions stored as a single byte, so every value must fit in the range 0 to 255.
    /// </summary>
    public enum PackVersion : byte
    {
        One = 1,
        Two = 2
    }
}
