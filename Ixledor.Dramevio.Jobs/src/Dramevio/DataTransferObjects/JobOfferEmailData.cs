/*
 * Email payload for a job offer that extends BaseEmailRecipientData with the offer object and a
 * list of documents.
 */
using System.Collections.Generic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobOfferEmailData: BaseEmailRecipientData, IJobOfferEmailData
    {
        #region IJobOfferEmailData Members

        public IJobOffer JobOffer { get; set; }

        /// <summary>
        /// Has no initialiser, so it is null until assigned rather than an empty list.
        /// </summary>
        public List<IDocument> Documents { get; set; }

        #endregion
    }
}
