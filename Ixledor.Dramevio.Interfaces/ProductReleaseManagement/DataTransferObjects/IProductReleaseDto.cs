using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects
{
    public interface IProductReleaseDto : ICommonDataTransferObject
    {
            DateTime ReleaseDate { get; set; }
        int MinorVersion { get; set; }
        int MajorVersion { get; set; }
        int ReleaseNumber { get; set; }
        int BuildNumber { get; set; }
        /// <summary>
        /// When set, ProductReleaseValidator checks it against the current time.
        /// </summary>
        DateTimeOffset? ScheduledInstallDateTimeOffset { get; set; }
        DateTimeOffset? InstalledDateTimeOffset { get; set; }
        /// <summary>
        /// A value greater than 0 exempts the scheduled time from the time check.
        /// </summary>
        byte? InstallationStatus { get; set; }
}
}
