/*
 * Holds a user name and an email address as a data contract, serialized under names equal to the
 * property names.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;

namespace Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects
{
    [DataContract]
    public class MetaDataUser : IMetaDataUser
    {
        [DataMember(Name = "UserName")]
        public string UserName { get; set; }

        [DataMember(Name = "EmailAddress")]
        public string EmailAddress { get; set; }
    }
}
