/*
 * Five CV marketing message kinds numbered 0 to 4; CheckEmailSending is the default.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public enum CvMarketingMessageType
    {
        CheckEmailSending,

        EmailMessageSent,

        CloseRelatedEmailMessages,

        NoMarketingEmailsLeft,

        MarketingEmailIsReady
    }
}
