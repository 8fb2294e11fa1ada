/*
 * Mediator message for an SMS action. It carries a recipient list that callers fill after
 * construction, a flag for taking recipients from marketing data, and marketing data set only
 * through AssignMarketingData.
 */
using System.Collections.Generic;

using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Sms.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages {
    public class SmsMediatorMessage : BaseMediatorMessage {
        public SmsMediatorMessage(SmsMessageAction action) {
            // Created empty here and exposed without a setter, so callers add recipients to this
            // one list instead of replacing it.
            SmsRecipients = new List<ISmsMessageRecordLink>();
            Action = action;
        }

        public SmsMessageAction Action {
            get;
        }

        /// <summary>
        /// Null until AssignMarketingData is called; that method stores the given sequence
        /// reference as it is, without enumerating it.
        /// </summary>
        public IEnumerable<IMarketingData> MarketingData {
            get;
            private set;
        }

        public List<ISmsMessageRecordLink> SmsRecipients {
            get;
        }

        public bool GetRecipientsFromMarketingData {
            get;
            set;
        }

        public void AssignMarketingData(IEnumerable<IMarketingData> data) {
            MarketingData = data;
        }
    }
}
