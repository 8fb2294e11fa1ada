/*
 * Requires every email item process log to carry a MessageId before it passes Save or Goto
 * validation; no other rule or whole-item check is added.
 */
namespace Ixledor.Dramevio.Validators
{
    using Ixledor.Common.BusinessObjects.Validators;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Dramevio.Interfaces.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.BusinessObjects;

    public class EmailItemProcessLogValidator : BaseDataValidator<IEmailItemProcessLog>
    {
        public EmailItemProcessLogValidator(IEmailItemProcessLogManager manager)
            : base(manager)
        {
            this.Add(new RequiredValidator("MessageId", null, ValidationAction.Save | ValidationAction.Goto));
        }
    }
}
