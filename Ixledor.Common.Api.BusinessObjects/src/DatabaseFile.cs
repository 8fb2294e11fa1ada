/*
 * Describes one database file as a data contract: its names, state, size and growth settings, and
 * read-only flags. Every DataMember sets an explicit Name equal to its property name, so renaming
 * a property in code leaves the serialized name unchanged.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects
{
    [DataContract]
    public class DatabaseFile : CommonBusinessObject, IDatabaseFile
    {
        [DataMember(Name = "DatabaseName")]
        public string DatabaseName { get; set; }

        [DataMember(Name = "TypeDescription")]
        public string TypeDescription { get; set; }

        [DataMember(Name = "LogicalFileName")]
        public string LogicalFileName { get; set; }

        [DataMember(Name = "PhysicalFileName")]
        public string PhysicalFileName { get; set; }

        [DataMember(Name = "FileState")]
        public string FileState { get; set; }

        [DataMember(Name = "SizeMb")]
        public double SizeMb { get; set; }

        [DataMember(Name = "MaxSizeMb")]
        public double MaxSizeMb { get; set; }

        [DataMember(Name = "CanGrow")]
        public bool CanGrow { get; set; }

        /// <summary>
        /// Holds either megabytes or a percentage, and IsPercentageGrowth says which. Set the two
        /// together: 10 with true reads as 10 percent, while 64 with false reads as 64 MB.
        /// </summary>
        [DataMember(Name = "GrowthMbOrPercentage")]
        public double GrowthMbOrPercentage { get; set; }

        [DataMember(Name = "IsPercentageGrowth")]
        public bool IsPercentageGrowth { get; set; }

        [DataMember(Name = "IsMediaReadOnly")]
        public bool IsMediaReadOnly { get; set; }

        [DataMember(Name = "IsReadOnly")]
        public bool IsReadOnly { get; set; }
    }
}
