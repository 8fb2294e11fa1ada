/*
 * Numbered network resource scopes starting at one, so no member equals the default zero.
 */
namespace Ixledor.Common.Lib.Infrastructure.Network
{
    public enum ResourceScope
    {
        Connected = 1,
        GlobalNetwork = 2,
        Remembered = 3,
        Recent = 4,
        Context = 5
    }
}
