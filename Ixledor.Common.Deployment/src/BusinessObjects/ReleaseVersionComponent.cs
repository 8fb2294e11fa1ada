/*
 * Serializable pairing of a third-party component type with one version. Name is the enum's text
 * and is not serialized.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Interfaces.BusinessObjects.ProductRelease;
using Ixledor.Common.Lib.Enums.Deployment;

namespace Ixledor.Common.Deployment.BusinessObjects
{
    [DataContract]
    public class ReleaseVersionComponent : IReleaseVersionComponent
    {
        [DataMember]
        public ThirdPartyComponentType Type { get; set; }

        public string Name => Type.ToString();

        [DataMember]
        public string Version { get; set; }
    }
}
