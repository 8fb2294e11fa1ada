/*
 * Holds one link between an agency company and a person, with optional ids for a job, tier detail,
 * supplied contact, status and job function, and flags for submission, interview, offer and
 * placement progress. Text fields under the lists heading carry names and labels that sit beside
 * those ids. Two read-only properties build display names from those text fields. The constructor
 * sets the received date, so a new link always starts with one.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class AgencyApplicantRecordLink : CommonBusinessObject, IAgencyApplicantRecordLink
    {
        #region IAgencyApplicantRecordLink members

        public int AgencyCompanyId { get; set; }
        public int? SuppliedCompanyContactId { get; set; }
        public int? AgencyTierDetailId { get; set; }
        public int PersonId { get; set; }
        public int? JobId { get; set; }
        /// <summary>
        /// Not nullable, unlike ReleasedDate, so every link carries a received date; the
        /// constructor gives it a default.
        /// </summary>
        public DateTime ReceivedDate { get; set; }
        /// <summary>
        /// Nullable, so it can stay unset while ReceivedDate always holds a value.
        /// </summary>
        public DateTime? ReleasedDate { get; set; }
        public int? StatusListItemId { get; set; }
        public int? JobFunctionListItemId { get; set; }
        public string Notes { get; set; }
        public AgencyApplicantLinkStatus Status { get; set; }
        public bool HasBeenSubmitted { get; set; }
        public bool HasBeenInterviewed { get; set; }
        public bool HasJobOffers { get; set; }
        public bool HasActivePlacements { get; set; }

        // lists
        public string CompanyName { get; set; }
        public string LinkStatusName { get; set; }
        public string PersonTitle { get; set; }
        public string PersonFirstName { get; set; }
        public string PersonMiddleName { get; set; }
        public string PersonLastName { get; set; }
        public string ContactTitle { get; set; }
        public string ContactFirstName { get; set; }
        public string ContactMiddleName { get; set; }
        public string ContactLastName { get; set; }
        public string TypeName { get; set; }
        public string JobTitle { get; set; }
        public string PersonStatusName { get; set; }
        public string JobFunctionName { get; set; }

        #endregion

        /// <summary>
        /// Worked out again on every read and has no setter, so it follows the contact name fields.
        /// Only the first and last names are passed, so ContactTitle and ContactMiddleName never
        /// appear in the result; PersonsName below does the same with the person fields.
        /// </summary>
        public string ContactName { get { return PersonNameHelper.FullName(ContactFirstName, ContactLastName); } }
        public string PersonsName { get { return PersonNameHelper.FullName(PersonFirstName, PersonLastName); } }

        #region Constructor

        public AgencyApplicantRecordLink()
            : base()
        {
            // DateTime.Today is the local date with the time at midnight. For example, a link
            // created at 15:42 gets 00:00 of that day until a caller overwrites it.
            ReceivedDate = DateTime.Today;
        }
        #endregion Constructor
    }
}
