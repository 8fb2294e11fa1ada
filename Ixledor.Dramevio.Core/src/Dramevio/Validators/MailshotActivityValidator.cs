/*
 * Caps a mailshot activity's Name at 200 on Save and Goto; the lower bound of 0 lets the name stay
 * empty, so only its length is enforced.
 */
namespace Ixledor.Dramevio.Validators
{
    using Ixledor.Common.BusinessObjects.Validators;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

    public class MailshotActivityValidator : BaseDataValidator<IMailshotActivity>
    {
        public MailshotActivityValidator(IMailshotActivityManager manager)
            : base(manager)
        {
            this.Add(new StringLengthValidator("Name", ValidationAction.Save | ValidationAction.Goto, 0, 200));
        }
    }
}
