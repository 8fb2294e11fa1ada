/*
 * String-only data for a job offer email: company name, job title, and three unparsed payloads for
 * the recipient contact, the person and the documents.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobOfferEmailDataSelectDto: CommonDataTransferObject, IJobOfferEmailDataSelectDto
    {
        #region IJobOfferEmailDataSelectDto Members

        public string CompanyName { get; set; }

        public string RecipientContactData { get; set; }

        public string PersonData { get; set; }

        public string JobTitle { get; set; }

        public string DocumentData { get; set; }

        #endregion
    }
}
