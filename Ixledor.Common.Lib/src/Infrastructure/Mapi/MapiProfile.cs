/*
 * Data contract types describing MAPI profile settings: a collection naming its default profile,
 * and for each profile a name, a default account and a list of account names.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ixledor.Common.Lib.Infrastructure.Mapi
{
    [DataContract]
    public class MapiProfile
    {
        [DataMember(Name = "DefaultMapiAccount")]
        public string DefaultMapiAccount { get; set; }

        [DataMember(Name = "MapiAccounts")]
        public List<string> MapiAccounts { get; set; }

        [DataMember(Name = "MapiProfileName")]
        public string MapiProfileName { get; set; }
    }
    [DataContract]
    public class MapiProfiles
    {
        /// <summary>
        /// Only Profiles is initialized here, as an empty list; MapiProfile.MapiAccounts stays null
        /// until assigned.
        /// </summary>
        public MapiProfiles()
        {
            Profiles = new List<MapiProfile>();
        }

        [DataMember(Name = "DefaultMapiProfileName")]
        public string DefaultMapiProfileName { get; set; }

        [DataMember(Name = "Profiles")]
        public List<MapiProfile> Profiles { get; set; }
    }
}
