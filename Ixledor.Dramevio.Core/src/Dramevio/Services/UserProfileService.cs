/*
 * Class with only an empty parameterless constructor; it holds no state and offers no operations.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Services
{
  public class UserProfileService
  {
    public UserProfileService()
    {
    }
  }
}
