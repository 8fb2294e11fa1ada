using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.Assembly;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects
{
    public interface IProductRelease : ICommonBusinessObject
    {
        /// <summary>
        /// The argument order is major, minor, release, build, which differs from the order the
        /// properties are declared in.
        /// </summary>
        IxledorVersion AsIxledorVersion();
            DateTimeOffset? ScheduledInstallDateTimeOffset { get; set; }
        DateTimeOffset? InstalledDateTimeOffset { get; set; }
        InstallationStatus? InstallationStatus { get; set; }
        int MajorVersion { get; set; }
        int MinorVersion { get; set; }
        DateTime ReleaseDate { get; set; }
        int ReleaseNumber { get; set; }
        int BuildNumber { get; set; }
}
}
