/*
 * Describes an Office install as a data contract: a numeric version, a platform and a version
 * string.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;

namespace Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects
{
    [DataContract]
    public class MicrosoftOfficeMetaData : IMicrosoftOfficeMetaData
    {
        [DataMember(Name = "Version")]
        public double? Version { get; set; }

        [DataMember(Name = "Platform")]
        public string Platform { get; set; }

        [DataMember(Name = "VersionString")]
        public string VersionString { get; set; }

        /// <summary>
        /// Returns false when Version is null, so a serializer that follows the ShouldSerialize
        /// naming convention leaves Version out.
        /// </summary>
        public bool ShouldSerializeVersion()
        {
            return Version.HasValue;
        }
    }
}
