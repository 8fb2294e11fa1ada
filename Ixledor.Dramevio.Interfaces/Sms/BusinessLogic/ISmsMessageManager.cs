using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Sms.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Sms.BusinessLogic
{
    public interface ISmsMessageManager : IBaseBusinessObjectManager<ISmsMessage>
    {
            /// <summary>
        /// Super insert SMS message
        /// </summary>
        /// <param name="smsMessage"></param>
        /// <param name="recipientXmlData"></param>
        /// <returns></returns>
        int SuperInsert(ISmsMessage smsMessage, IEnumerable<ISmsMessageRecordLink> recipientXmlData);
        /// <summary>
        /// Select the minutes since the SMS Send Queue last ran
        /// </summary>
        /// <returns></returns>
        int MinutesSinceLastRunSelect();
}
}
