/*
 * Holds one installation log entry for a product release, with informational text, error text and
 * an optional status, on top of the common business-object fields.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.ProductReleaseManagement.BusinessObjects
{
  public class InstallationLog : CommonBusinessObject, IInstallationLog
  {
    public int ProductReleaseId { get; set; }
    public string Information { get; set; }
    public string ErrorInformation { get; set; }
    /// <summary>
    /// Nullable, so an entry can exist without a status.
    /// </summary>
    public InstallationStatus? InstallationStatus { get; set; }
  }
}
