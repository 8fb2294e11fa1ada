/*
 * Validator for user feature access logs that registers no rules of its own beyond what the base
 * validator does.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
  public class UserFeatureAccessLogValidator : BaseDataValidator<IUserFeatureAccessLog>
  {
    public UserFeatureAccessLogValidator(IBaseBusinessObjectManager<IUserFeatureAccessLog> manager): base(manager)
    {
    }
  }
}
