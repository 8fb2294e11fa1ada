/*
 * Holds one file belonging to a product release: its name, raw bytes, deployment type and optional
 * size.
 */
using System.IO;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Enums.Deployment;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects;

namespace Ixledor.Dramevio.ProductReleaseManagement.BusinessObjects
{
  public class ProductReleaseFile : CommonBusinessObject, IProductReleaseFile
  {
    public int ProductReleaseId { get; set; }
    public string FileName { get; set; }
    public byte[] FileData { get; set; }
    public DeploymentFileType FileType { get; set; }
    public int? FileSize { get; set; }

    public string FileNameWithoutExtension
    {
      // Removes both the directory part and the last extension, so "bin/setup.msi" gives "setup".
      // A null FileName gives null.
      get { return Path.GetFileNameWithoutExtension(FileName); }
    }
  }
}
