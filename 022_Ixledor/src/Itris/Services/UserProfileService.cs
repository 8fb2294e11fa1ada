using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Itris.Interfaces.Common.BusinessLogic;
using Ixledor.Itris.Interfaces.Common.BusinessObjects;

namespace Ixledor.Itris.Services
{
  /// <summary>
  /// Has no state or behaviour beyond its parameterless constructor.
  /// </summary>
  public class UserProfileService
  {
    public UserProfileService()
    {
    }
  }
}
