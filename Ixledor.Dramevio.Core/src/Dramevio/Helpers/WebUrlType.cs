/*
 * Two kinds: Full 0, the default, and Any 1.
 */
namespace Ixledor.Dramevio.Helpers
{
    public enum WebUrlType
    {
        Full,
        Any
    }
}
