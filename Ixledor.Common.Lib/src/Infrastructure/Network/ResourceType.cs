/*
 * Network resource kinds; Any is zero, so an unset value reads as Any.
 */
namespace Ixledor.Common.Lib.Infrastructure.Network
{
    public enum ResourceType
    {
        Any = 0,
        Disk = 1,
        Print = 2,
        Reserved = 8
    }
}
