/*
 * Holds one recipient's raw address and recipient type, and turns that address into a setting
 * object of a type the caller chooses. The address string is parsed through MailAddressWrapper,
 * and its display name and bare address are copied into the new setting.
 */
using Ixledor.Common.Interfaces.BusinessObjects.Email;
using Ixledor.Common.Interfaces.Components;
using Ixledor.Common.Lib.Enums.Email;
using Ixledor.Common.Lib.Infrastructure.Net;

namespace Ixledor.Common.BusinessObjects.Email
{
    public class EmailRecipient : IEmailRecipient
    {
        #region Properties
        public EmailRecipientType EmailRecipientType { get; set; }

        public string EmailAddress { get; set; }
        #endregion

        public IEmailAddressSetting ToEmailAddressSetting<TEmailAddressSetting>() where TEmailAddressSetting : IEmailAddressSetting, new()
        {
            System.Net.Mail.MailAddress mailAddress = new MailAddressWrapper(EmailAddress).MailAddress;
            
            // If the wrapper gives no MailAddress, the new setting is still returned, with
            // DisplayName and EmailAddress both null.
            return new TEmailAddressSetting
            {
                DisplayName = mailAddress?.DisplayName, EmailAddress = mailAddress?.Address
            };
        }
    }
}
