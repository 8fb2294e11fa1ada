/*
 * Serializable third-party component type with its versions. Name comes from the enum text and is
 * not a data member. Versions starts as null because it is never created here.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixledor.Common.Interfaces.BusinessObjects.ProductRelease;
using Ixledor.Common.Lib.Enums.Deployment;

namespace Ixledor.Common.Deployment.BusinessObjects
{
    [DataContract]
    public class ThirdPartyComponent : IThirdPartyComponent
    {
        [DataMember]
        public ThirdPartyComponentType ThirdPartyComponentType { get; set; }

        public string Name => ThirdPartyComponentType.ToString();

        [DataMember]
        public IList<string> Versions { get; set; }
    }
}
