/*
 * Pack kinds with fixed values 67 and 69, not the defaults 0 and 1.
 */
namespace Ixledor.Common.Lib.Infrastructure.BinaryData
{
    public enum PackType
    {
        Compression = 67,
        Encryption = 69
    }
}
