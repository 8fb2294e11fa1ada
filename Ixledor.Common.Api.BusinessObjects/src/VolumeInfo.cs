/*
 * Describes one disk volume as a data contract: drive letter, volume label, file system, and sizes
 * in whole gigabytes.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects
{
    [DataContract]
    public class VolumeInfo : CommonBusinessObject, IVolumeInfo
    {
        [DataMember(Name = "DriveLetter")]
        public string DriveLetter { get; set; }

        [DataMember(Name = "VolumeName")]
        public string VolumeName { get; set; }

        [DataMember(Name = "FileSystem")]
        public string FileSystem { get; set; }

        [DataMember(Name = "TotalSizeGb")]
        public int TotalSizeGb { get; set; }

        [DataMember(Name = "AvailableSpaceGb")]
        public int AvailableSpaceGb { get; set; }

        /// <summary>
        /// Stored as given, because the class does not compute it from TotalSizeGb and
        /// AvailableSpaceGb. Callers keep the three consistent, for example 25 for 25 GB free out
        /// of 100.
        /// </summary>
        [DataMember(Name = "FreeSpacePercentage")]
        public int FreeSpacePercentage { get; set; }
    }
}
