/*
 * Mediator message asking for a new record in the table fixed at construction. The settable
 * properties carry optional prefill data: email content, a possible name or address, related
 * person, company, job or placement objects, an attached file and linked IDs.
 */
using System.Collections.Generic;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class CreateNewRecordMessage : BaseMediatorMessage
    {
        /// <summary>
        /// TableId has a private setter, so the target table cannot change after construction.
        /// </summary>
        public CreateNewRecordMessage(DramevioTableId tableId)
        {
            TableId = tableId;
        }

        public string HtmlEmailContent { get; set; }
        public string PossibleEmailAddress { get; set; }
        public string PossibleFullName { get; set; }

        public DramevioTableId TableId { get; private set; }

        public IPerson Person { get; set; }

        public ICompany Company { get; set; }

        public ICompanyContact CompanyContact { get; set; }

        public IJob Job { get; set; }

        public IPlacement Placement { get; set; }

        public IApplicantInbox ApplicantInbox { get; set; }

        public WorkType WorkType { get; set; }

        public NewRecordSubType SubType { get; set; }

        public CommonNewRecordSupplementaryData SupplementaryData { get; set; }

        public int? LinkedMarketingEventId { get; set; }

        /// <summary>
        /// Unlike the lists in other messages, these two are not created by the constructor and
        /// stay null until a caller assigns them.
        /// </summary>
        public List<int> PersonSubmissionLinkIds { get; set; }

        public List<int> PersonIdList { get; set; }

        public bool IsDuplicating { get; set; }
    }
}
