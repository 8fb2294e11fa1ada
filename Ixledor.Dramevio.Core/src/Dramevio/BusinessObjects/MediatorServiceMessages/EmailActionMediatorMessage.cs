/*
 * Mediator message pairing an email message with a flag telling whether it has been sent.
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class EmailActionMediatorMessage : BaseMediatorMessage
    {
        public bool IsSent { get; set; }
        public DramevioEmailMessage EmailMessage { get; set; }
    }
}
