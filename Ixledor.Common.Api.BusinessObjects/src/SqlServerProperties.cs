/*
 * Describes a SQL Server instance as a data contract: framework and CLR versions, collation and
 * character set, names and default paths, feature and mode flags, version parts, memory, CPU
 * counts and host details. Every member is serialized under a name equal to its property name.
 * Value-type members missing from a payload keep their defaults, so a missing flag reads as false
 * and a missing count as 0.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;
using Ixledor.Common.BusinessObjects;

namespace Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects
{
    [DataContract]
    public class SqlServerProperties : CommonBusinessObject, ISqlServerProperties
    {
        /// <summary>
        /// Nullable, unlike the other numbers, so an absent value stays distinct from 0.
        /// </summary>
        [DataMember(Name = "DotNet45ReleaseNumber")]
        public int? DotNet45ReleaseNumber { get; set; }

        [DataMember(Name = "BuildClrVersion")]
        public string BuildClrVersion { get; set; }

        [DataMember(Name = "Collation")]
        public string Collation { get; set; }

        /// <summary>
        /// Kept apart from MachineName and ServerName, and the class copies no value between the
        /// three.
        /// </summary>
        [DataMember(Name = "ComputerNamePhysicalNetBIOS")]
        public string ComputerNamePhysicalNetBIOS { get; set; }

        [DataMember(Name = "Edition")]
        public string Edition { get; set; }

        [DataMember(Name = "InstanceDefaultDataPath")]
        public string InstanceDefaultDataPath { get; set; }

        [DataMember(Name = "InstanceDefaultLogPath")]
        public string InstanceDefaultLogPath { get; set; }

        [DataMember(Name = "InstanceName")]
        public string InstanceName { get; set; }

        [DataMember(Name = "IsClustered")]
        public bool IsClustered { get; set; }

        [DataMember(Name = "IsFullTextInstalled")]
        public bool IsFullTextInstalled { get; set; }

        [DataMember(Name = "IsIntegratedSecurityOnly")]
        public bool IsIntegratedSecurityOnly { get; set; }

        [DataMember(Name = "IsLocalDb")]
        public bool IsLocalDb { get; set; }

        [DataMember(Name = "IsSingleUser")]
        public bool IsSingleUser { get; set; }

        [DataMember(Name = "MachineName")]
        public string MachineName { get; set; }

        [DataMember(Name = "ProductBuild")]
        public string ProductBuild { get; set; }

        [DataMember(Name = "ProductBuildType")]
        public string ProductBuildType { get; set; }

        [DataMember(Name = "ProductLevel")]
        public string ProductLevel { get; set; }

        /// <summary>
        /// The version parts are strings, so text comparison misorders them: "10" sorts before "9".
        /// Compare parsed numbers when order matters.
        /// </summary>
        [DataMember(Name = "ProductMajorVersion")]
        public string ProductMajorVersion { get; set; }

        [DataMember(Name = "ProductMinorVersion")]
        public string ProductMinorVersion { get; set; }

        [DataMember(Name = "ProductUpdateLevel")]
        public string ProductUpdateLevel { get; set; }

        [DataMember(Name = "ProductVersion")]
        public string ProductVersion { get; set; }

        [DataMember(Name = "ServerName")]
        public string ServerName { get; set; }

        [DataMember(Name = "SqlCharSetName")]
        public string SqlCharSetName { get; set; }

        [DataMember(Name = "SqlSortOrderName")]
        public string SqlSortOrderName { get; set; }

        /// <summary>
        ///     Minimum memory, in Mb
        /// </summary>
        [DataMember(Name = "MinimumMemoryMb")]
        public int MinimumMemoryMb { get; set; }

        /// <summary>
        ///     Maximum memory, in Mb
        /// </summary>
        [DataMember(Name = "MaximumMemoryMb")]
        public int MaximumMemoryMb { get; set; }

        /// <summary>
        ///     In use memory, in Mb
        /// </summary>
        [DataMember(Name = "InUseMemoryMb")]
        public int InUseMemoryMb { get; set; }

        /// <summary>
        /// Stored as given alongside LogicalCpuCount, and neither value is derived from the other.
        /// </summary>
        [DataMember(Name = "PhysicalCpuCount")]
        public int PhysicalCpuCount { get; set; }

        [DataMember(Name = "LogicalCpuCount")]
        public int LogicalCpuCount { get; set; }

        [DataMember(Name = "HostDistribution")]
        public string HostDistribution { get; set; }

        [DataMember(Name = "HostServicePackLevel")]
        public string HostServicePackLevel { get; set; }
    }
}
