/*
 * Describes a machine as a data contract: operating system, CPU count and page size, system
 * directory, domain and user, its disk partitions and its Office install. Properties of the
 * concrete types carry the serialized data. Explicit IMachineMetaData members convert between
 * those properties and the interface types.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;
using System.Collections.ObjectModel;
using System.Linq;

namespace Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects
{
    [DataContract]
    public class MachineMetaData : IMachineMetaData
    {
        /// <summary>
        /// A data contract deserializer does not run this constructor, so deserialized objects
        /// leave Partitions and MicrosoftOffice null unless the payload supplies them. Objects
        /// built with new start with both set.
        /// </summary>
        public MachineMetaData()
        {
            Partitions = new Collection<PartitionMetaData>();
            MicrosoftOffice = new MicrosoftOfficeMetaData();
        }

        [DataMember(Name = "MachineName")]
        public string MachineName { get; set; }

        [DataMember(Name = "Is64BitOperatingSystem")]
        public bool Is64BitOperatingSystem { get; set; }

        [DataMember(Name = "OsVersion")]
        public string OsVersion { get; set; }

        [DataMember(Name = "OsServicePack")]
        public string OsServicePack { get; set; }

        [DataMember(Name = "LogicalCpuCount")]
        public int LogicalCpuCount { get; set; }

        [DataMember(Name = "SystemDirectory")]
        public string SystemDirectory { get; set; }

        [DataMember(Name = "SystemPageSizeBytes")]
        public int SystemPageSizeBytes { get; set; }

        [DataMember(Name = "DomainName")]
        public string DomainName { get; set; }

        [DataMember(Name = "UserName")]
        public string UserName { get; set; }

        [DataMember(Name = "Partitions")]
        public Collection<PartitionMetaData> Partitions { get; set; }

        [DataMember(Name = "MicrosoftOffice")]
        public MicrosoftOfficeMetaData MicrosoftOffice { get; set; }

        IMicrosoftOfficeMetaData IMachineMetaData.MicrosoftOffice
        {
            get { return MicrosoftOffice; }
            // The as cast turns a value of any other IMicrosoftOfficeMetaData type into null.
            set { MicrosoftOffice = value as MicrosoftOfficeMetaData; }
        }

        ICollection<IPartitionMetaData> IMachineMetaData.Partitions
        {
            // Returns a new list on each read, so adding to it does not change Partitions.
            get { return Partitions.Cast<IPartitionMetaData>().ToList(); }
            // Copies into a new collection. An element that is not a PartitionMetaData throws
            // InvalidCastException, and a null value throws ArgumentNullException.
            set { Partitions = new Collection<PartitionMetaData>(value.Cast<PartitionMetaData>().ToList()); }
        }
    }
}
