/*
 * Carries back the email messages currently open. EmailMessages starts as null, and nothing in
 * this class sets it, so readers must check for null.
 */
using System.Collections.Generic;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class RetrieveOpenEmailMessagesMediatorMessage : BaseMediatorMessage
    {
        public List<IDramevioEmailMessageData> EmailMessages { get; set; }
        public RetrieveOpenEmailMessagesMediatorMessage()
        {
        }

    }
}
