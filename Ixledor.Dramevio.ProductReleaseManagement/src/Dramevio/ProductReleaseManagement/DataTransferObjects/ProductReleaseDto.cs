/*
 * Carries one product release: its release date, the four version parts, optional scheduled and
 * actual install times, and a nullable status. ProductReleaseDao sends each of these as a named
 * parameter on insert and update.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.ProductReleaseManagement.DataTransferObjects
{
    public class ProductReleaseDto : CommonDataTransferObject, IProductReleaseDto
    {
        #region IProductReleaseDto Members

        public DateTime ReleaseDate { get; set; }
        public int MinorVersion { get; set; }

        public int MajorVersion { get; set; }

        public int ReleaseNumber { get; set; }

        public int BuildNumber { get; set; }

        public DateTimeOffset? ScheduledInstallDateTimeOffset { get; set; }

        public DateTimeOffset? InstalledDateTimeOffset { get; set; }

        public byte? InstallationStatus { get; set; }

        #endregion
    }
}
