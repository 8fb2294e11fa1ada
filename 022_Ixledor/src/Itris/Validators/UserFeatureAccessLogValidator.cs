using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Itris.Interfaces.BusinessObjects;

namespace Ixledor.Itris.Validators
{
  /// <summary>
  /// Adds no rules of its own, so only the base validator's checks apply.
  /// </summary>
  public class UserFeatureAccessLogValidator : BaseDataValidator<IUserFeatureAccessLog>
  {
    public UserFeatureAccessLogValidator(IBaseBusinessObjectManager<IUserFeatureAccessLog> manager): base(manager)
    {
    }
  }
}
