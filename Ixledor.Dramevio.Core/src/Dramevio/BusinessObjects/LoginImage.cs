/*
 * Holds a login image's file name, with when it was generated and last synced, as a data contract.
 */
namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class LoginImage : ILoginImage
    {
        /// <summary>
        /// The fixed Name values keep the serialized keys the same if the properties are renamed.
        /// </summary>
        [DataMember(Name = "FileName")]
        public string FileName { get; set; }

        [DataMember(Name = "GeneratedDateTime")]
        public DateTime? GeneratedDateTime { get; set; }

        [DataMember(Name = "LastSyncDateTime")]
        public DateTime? LastSyncDateTime { get; set; }
    }
}
