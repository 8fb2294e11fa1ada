using System;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// A class that holds information about the DramevioClientApi version
    /// </summary>
    public class ProductVersionInfo : Attribute, IProductVersionInfo
    {

        /// <summary>
        /// Use this constructor when the productInfo is declared as an attribute
        /// </summary>
        public ProductVersionInfo()
        {

        }

        /// <summary>
        /// Use this constructor when Dramevio programmatically needs to specify client product version info
        /// </summary>
        public ProductVersionInfo(int major, int minor, int build, int release, int currentDatabaseVersion, int minimumDatabaseVersion)
        {
            // Name and ReleaseDate are not set here. They keep their defaults unless assigned
            // afterwards. The parameterless constructor is for attribute use, where the properties
            // are set by name.
            this.Major = major;
            this.Minor = minor;
            this.Build = build;
            this.Release = release;
            this.CurrentDatabaseVersion = currentDatabaseVersion;
            this.MinimumDatabaseVersion = minimumDatabaseVersion;
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Major as x.0.0.0
        /// </summary>
        public int Major { get; set; }

        /// <summary>
        /// Minor as 0.x.0.0
        /// </summary>
        public int Minor { get; set; }

        /// <summary>
        /// Build as 0.0.x.0
        /// </summary>
        public int Build { get; set; }

        /// <summary>
        /// Release as 0.0.0.x
        /// </summary>
        public int Release { get; set; }
        /// <summary>
        /// ReleaseDate
        /// </summary>
        public DateTime ReleaseDate { get; set; }
        /// <summary>
        /// MinimumDatabaseVersion
        /// </summary>
        public int MinimumDatabaseVersion { get; set; }
        /// <summary>
        /// CurrentDatabaseVersion
        /// </summary>
        public int CurrentDatabaseVersion { get; set; }
    }

}
