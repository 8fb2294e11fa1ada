/*
 * Validates stored visual settings on update and delete: a user id and settings data are required,
 * and the control id must differ from Guid.Empty.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Validators
{
  public class VisualSettingsValidator : BaseDataValidator<IVisualSettings>
  {
    public VisualSettingsValidator(IVisualSettingsManager manager): base(manager)
    {
      Add(new RequiredValidator("UserId", null, ValidationAction.Update | ValidationAction.Delete, false, false));
      Add(new RequiredValidator("SettingsData", null, ValidationAction.Update | ValidationAction.Delete, false, false));
      // The NotEqual option rejects only Guid.Empty, so any other GUID passes this rule.
      Add(new EqualsValidator("ControlId", null, ValidationAction.Update | ValidationAction.Delete, EqualValidationOption.NotEqual, Guid.Empty, false, false));
    }
  }
}
