using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IPersonSubmissionShared : ISubmissionShared
    {
            DateTime? RespondedDateTime { get; set; }
        string RespondedUserFirstName { get; set; }
        string RespondedUserLastName { get; set; }
        int? RespondedUserId { get; set; }
        string Notes { get; set; }
        decimal? Payment { get; set; }
        ChargePaymentInterval? PaymentInterval { get; set; }
        decimal? Likelihood { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        string ContactTitle { get; set; }
        string ContactFirstName { get; set; }
        string ContactMiddleName { get; set; }
        string ContactLastName { get; set; }
        string CvSubmittedUserFirstName { get; set; }
        string CvSubmittedUserLastName { get; set; }
        bool IsInterviewRequested { get; set; }
        /// <summary>
        /// Copies the shared submission fields from another submission. Ids such as Id, the payment
        /// currency, the last posting history and the interview and offer dates are not copied, so
        /// they keep this object's own values.
        /// </summary>
        void CopyProperties(IPersonSubmissionShared sourceItem);
}
}
