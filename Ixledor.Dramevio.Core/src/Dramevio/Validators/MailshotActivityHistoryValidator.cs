/*
 * Requires each mailshot activity history row to reference both its mailshot activity and a person
 * before it passes Save or Goto validation. The two field rules are the only checks, with no
 * whole-item logic added.
 */
namespace Ixledor.Dramevio.Validators
{
    using Ixledor.Common.BusinessObjects.Validators;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

    public class MailshotActivityHistoryValidator : BaseDataValidator<IMailshotActivityHistory>
    {
        public MailshotActivityHistoryValidator(IMailshotActivityHistoryManager manager)
            : base(manager)
        {
            this.Add(new RequiredValidator("MailshotActivityId", null, ValidationAction.Save | ValidationAction.Goto));
            this.Add(new RequiredValidator("PersonId", null, ValidationAction.Save | ValidationAction.Goto));
        }
    }
}
