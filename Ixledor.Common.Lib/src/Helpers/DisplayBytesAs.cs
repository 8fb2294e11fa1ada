/*
 * Byte-size units, ascending from Bytes (0) to PetaBytes (5).
 */
namespace Ixledor.Common.Lib.Helpers
{
    public enum DisplayBytesAs
    {
        Bytes,
        KiloBytes,
        MegaBytes,
        GigaBytes,
        TeraBytes,
        PetaBytes
    }
}
