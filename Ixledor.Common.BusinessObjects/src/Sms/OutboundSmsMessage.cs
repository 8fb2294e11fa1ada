/*
 * Plain data for an SMS to send: the target mobile number, the text, and a user's email and name.
 */
using Ixledor.Common.Interfaces.Components;

namespace Ixledor.Common.BusinessObjects.Sms
{
	public class OutboundSmsMessage : IOutboundSmsMessage
    {
		#region Properties
		public string MobileNumber { get; set; }

        public string MessageText { get; set; }

        public string UserEmail { get; set; }

        public string UserName { get; set; }
        #endregion
	}
}
