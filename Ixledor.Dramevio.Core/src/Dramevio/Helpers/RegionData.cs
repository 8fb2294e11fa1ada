/*
 * Mutable holder pairing a RegionInfo with an IpInfo under an IsInitialised flag.
 */
using System.Globalization;

namespace Ixledor.Dramevio.Helpers
{
    public class RegionData
    {
        public bool IsInitialised { get; set; }

        public RegionInfo RegionInfo { get; set; }

        public IpInfo IpInfo { get; set; }
    }
}
