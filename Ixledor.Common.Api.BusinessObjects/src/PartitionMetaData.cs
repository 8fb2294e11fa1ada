/*
 * Describes one drive partition (its space, format, type, readiness, name and label) as a data
 * contract for serialization. Each member's wire name is fixed explicitly, so renaming a property
 * leaves the serialized form unchanged.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;
using System.IO;

namespace Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects
{
    [DataContract]
    public class PartitionMetaData : IPartitionMetaData
    {
        /// <summary>
        /// The size fields are plain longs with no range checks, so any value, including a negative
        /// one, is stored and serialized as given.
        /// </summary>
        [DataMember(Name = "AvailableFreeSpace")]
        public long AvailableFreeSpace { get; set; }

        [DataMember(Name = "DriveFormat")]
        public string DriveFormat { get; set; }

        /// <summary>
        /// Uses the System.IO DriveType enum, so it serializes as that enum's member names.
        /// </summary>
        [DataMember(Name = "DriveType")]
        public DriveType DriveType { get; set; }

        [DataMember(Name = "IsReady")]
        public bool IsReady { get; set; }

        [DataMember(Name = "Name")]
        public string Name { get; set; }

        [DataMember(Name = "TotalFreeSpaceBytes")]
        public long TotalFreeSpaceBytes { get; set; }

        [DataMember(Name = "TotalSizeBytes")]
        public long TotalSizeBytes { get; set; }

        [DataMember(Name = "VolumeLabel")]
        public string VolumeLabel { get; set; }
    }
}
