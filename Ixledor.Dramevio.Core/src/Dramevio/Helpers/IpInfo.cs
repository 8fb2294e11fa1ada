/*
 * Plain mutable holder of nine string properties for an IP address lookup result, with no logic,
 * so any field left unset stays null.
 */
namespace Ixledor.Dramevio.Helpers
{
    public class IpInfo
    {
        public string Ip { get; set; }
        public string Country { get; set; }
        public string HostName { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string Loc { get; set; }
        public string Org { get; set; }
        public string Postal { get; set; }
        public string TimeZone { get; set; }
    }
}
