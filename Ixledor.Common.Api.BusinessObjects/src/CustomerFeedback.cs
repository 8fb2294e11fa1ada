/*
 * Carries one piece of customer feedback: a subject and a suggestion, the sender's name, telephone
 * number and email address, and an optional rating.
 */
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;
using Ixledor.Common.Lib.Attributes;

namespace Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects
{
    public class CustomerFeedback : ICustomerFeedback
    {
        public string Subject { get; set; }

        public string Suggestion { get; set; }

        public string UserDisplayName { get; set; }

        public string UserTelephoneNumber { get; set; }

        public string UserEmailAddress { get; set; }

        /// <summary>
        /// Nullable, so feedback sent without a rating stays distinct from a rating of 0.
        /// </summary>
        public int? Rating { get; set; }
    }
}
