/*
 * Gets licences from the source named in the arguments by calling the matching license manager
 * method, and passes the hosting-environment update straight to that manager.
 */
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Services;
using Ixledor.Dramevio.Interfaces.Utilities.BusinessLogic;
using Ixledor.Dramevio.Lib.Licensing;

namespace Ixledor.Dramevio.Services
{
  public class LicenseService : ILicenseService
  {
    readonly ILicenseManager _licenseManager;

    public LicenseService(ILicenseManager licenseManager)
    {
      _licenseManager = licenseManager;
    }

    /// <summary>
    /// Returns whatever the chosen manager call returns. Exceptions from the manager are not caught
    /// here, so they reach the caller.
    /// </summary>
    public bool Retrieve(ILicenseArgs args)
    {
      var success = false;
      // Sources other than these two leave success false. Filename is read only for FileUpload.
      switch (args.Source)
      {
        case LicenseSource.IxledorApi:
        {
          success = _licenseManager.GetLicensesFromIxledorApi();
          break;
        }
        case LicenseSource.FileUpload:
        {
          success = _licenseManager.GetLicensesFromFile(args.Filename);
          break;
        }
      }

      return success;
    }

    /// <summary>
    /// Forwards to the manager with no checks and no result.
    /// </summary>
    public void UpdateCustomerHostingEnvironmentType()
    {
      _licenseManager.UpdateCustomerHostingEnvironmentType();
    }
  }
}
