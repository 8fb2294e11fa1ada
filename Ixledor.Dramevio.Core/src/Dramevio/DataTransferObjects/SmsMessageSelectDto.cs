/*
 * Extends SmsMessageDto with a single RecipientData string whose format is not defined here.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects;

    public partial class SmsMessageSelectDto : SmsMessageDto, ISmsMessageSelectDto
    {
        public string RecipientData { get; set; }
    }
}
