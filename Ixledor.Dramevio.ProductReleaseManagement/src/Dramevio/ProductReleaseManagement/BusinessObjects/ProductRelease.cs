/*
 * Describes a product release: its four-part version, release date, an optional scheduled install
 * time, an install time and a status. The schedule is stored with its offset and also exposed as a
 * local DateTime. AsIxledorVersion packs the version numbers into one value.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.Assembly;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.ProductReleaseManagement.BusinessObjects
{
  public class ProductRelease : CommonBusinessObject, IProductRelease
  {
    public DateTime ReleaseDate { get; set; }
    public int MinorVersion { get; set; }
    public int MajorVersion { get; set; }
    public int ReleaseNumber { get; set; }
    public int BuildNumber { get; set; }
    public DateTimeOffset? ScheduledInstallDateTimeOffset { get; set; }

    public DateTime? ScheduledInstallDateTime
    {
      // Null when no schedule is set; otherwise the stored instant is converted to the local
      // machine's time zone.
      get { return ScheduledInstallDateTimeOffset?.LocalDateTime; }
    }

    public DateTimeOffset? InstalledDateTimeOffset { get; set; }
    public InstallationStatus? InstallationStatus { get; set; }

    public IxledorVersion AsIxledorVersion()
    {
      // Arguments go in the order major, minor, release, build, which is not the order the
      // properties are declared in.
      return new IxledorVersion(MajorVersion, MinorVersion, ReleaseNumber, BuildNumber);
    }
  }
}
