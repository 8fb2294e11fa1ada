/*
 * Mediator message requesting a new CV marketing run, holding the chosen option, an optional lead
 * and three ID lists for applicants, contacts and companies. IsMarketedTo looks up a record in
 * whichever list matches its table.
 */
using System.Collections.Generic;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Interfaces.Leads.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class CreateCvMarketingMediatorMessage : BaseMediatorMessage
    {
        /// <summary>
        /// The lists start empty and have no setters, so callers fill them through the list methods
        /// rather than replacing them; lead defaults to null.
        /// </summary>
        public CreateCvMarketingMediatorMessage(NewCvMarketingOption marketingOption, ILead lead = null)
        {
            Lead = lead;
            MarketingOption = marketingOption;
            ApplicantIdList = new List<int>();
            ContactIdList = new List<int>();
            CompanyIdList = new List<int>();
        }

        public NewCvMarketingOption MarketingOption { get; set; }

        public IList<int> ContactIdList { get; }
        public IList<int> ApplicantIdList { get; }
        public IList<int> CompanyIdList { get; }

        public ILead Lead { get; }

        public bool IsOpen { get; set; }

        /// <summary>
        /// Each branch is a linear IndexOf search; any other table ID, such as Undefined, yields
        /// false whatever the record ID.
        /// </summary>
        public bool IsMarketedTo(DramevioTableId tableId, int recordId)
        {
            if (tableId == DramevioTableId.Applicants)
            {
                return ApplicantIdList.IndexOf(recordId) >= 0;
            }

            if (tableId == DramevioTableId.Contacts)
            {
                return ContactIdList.IndexOf(recordId) >= 0;
            }

            if (tableId == DramevioTableId.Companies)
            {
                return CompanyIdList.IndexOf(recordId) >= 0;
            }

            return false;
        }
    }
}
