/*
 * Internal choice between short and long elapsed-time formats; Short is the default zero value.
 */
namespace Ixledor.Common.Lib.Registry
{
    enum TimeElapsedFormat
    {
        Short,
        Long
    }
}
