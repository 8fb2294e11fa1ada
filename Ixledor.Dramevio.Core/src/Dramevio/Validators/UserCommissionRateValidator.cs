/*
 * Validates user commission rates: the constructor registers required-field rules for update and
 * delete, and ValidateGroup adds range checks and a one-rate-per-user check, recording one message
 * for each failed rule.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System.Linq;

namespace Ixledor.Dramevio.Validators
{
  public class UserCommissionRateValidator : BaseDataValidator<IUserCommissionRate>
  {
    public UserCommissionRateValidator(IUserCommissionRateManager manager): base(manager)
    {
      Add(new RequiredValidator("UserId", null, ValidationAction.Update | ValidationAction.Delete, false, false));
      Add(new RequiredValidator("StartDate", null, ValidationAction.Update | ValidationAction.Delete, false, false));
      Add(new RequiredValidator("CommissionRate", null, ValidationAction.Update | ValidationAction.Delete, true, false));
      Add(new RequiredValidator("CommissionStartValue", null, ValidationAction.Update | ValidationAction.Delete, true, false));
    }

    protected override bool ValidateGroup(IUserCommissionRate item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
    {
      // The flag is only cleared, never returned early, so every check runs and all messages are
      // recorded whatever validateAllErrors says.
      bool isValid = true;
      // Rates from 0 to 100 inclusive pass; for example, 100 passes while 100.5 and -1 fail.
      if ((item.CommissionRate < 0) || (item.CommissionRate > 100))
      {
        AddCustomExceptionMessage("CommissionRate", ValidationType.OutOfRange);
        isValid = false;
      }

      if (item.CommissionStartValue < 0)
      {
        AddCustomExceptionMessage("CommissionStartValue", ValidationType.NotNegative);
        isValid = false;
      }

      // Fails when any other item in the manager, with a different Id, has the same UserId; for
      // example, an existing item with Id 3 and UserId 5 blocks a new item with UserId 5, while
      // the item's own entry, matched by Id, is ignored.
      if (!Manager.Items.All(x => x.Id == item.Id || x.UserId != item.UserId))
      {
        AddCustomExceptionMessage("UserId", ValidationType.Duplicate);
        isValid = false;
      }

      return isValid;
    }
  }
}
