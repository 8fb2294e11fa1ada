using System;
using System.Collections.Generic;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Placements;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// The business object for a ContractPeriod.
    /// </summary>
    public class ContractPeriod : CommonBusinessObject, IContractPeriod
    {
        #region Properties

        /// <summary>
        /// Gets or sets the placement id.
        /// </summary>
        /// <value>The placement id.</value>
        public int PlacementId { get; set; }
        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        /// <value>The start date.</value>
        public DateTime? StartDate { get; set; }
        /// <summary>
        /// Gets or sets the end date.
        /// </summary>
        /// <value>The end date.</value>
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// Gets or sets the contract option.
        /// </summary>
        /// <value>The contract option.</value>
        public ContractPeriodContractOption ContractOption { get; set; }
        /// <summary>
        /// Gets or sets the notes.
        /// </summary>
        /// <value>The notes.</value>
        public string Notes { get; set; }
        /// <summary>
        /// Gets or sets the reason list item id.
        /// </summary>
        /// <value>The reason list item id.</value>
        public int? ReasonListItemId { get; set; }
        /// <summary>
        /// Gets or sets the name of the reason.
        /// </summary>
        /// <value>The name of the reason.</value>
        public string ReasonName { get; set; }
        /// <summary>
        /// Gets or sets the name of the company.
        /// </summary>
        /// <value>The name of the company.</value>
        public string CompanyName { get; set; }
        /// <summary>
        /// Gets or sets the job title.
        /// </summary>
        /// <value>The job title.</value>
        public string JobTitle { get; set; }
        /// <summary>
        /// Gets or sets the title of the person.
        /// </summary>
        /// <value>The title of the person.</value>
        public string PersonTitle { get; set; }
        /// <summary>
        /// Gets or sets the first name of the person.
        /// </summary>
        /// <value>The first name of the person.</value>
        public string PersonFirstName { get; set; }
        /// <summary>
        /// Gets or sets the middle name of the person.
        /// </summary>
        /// <value>The middle name of the person.</value>
        public string PersonMiddleName { get; set; }
        /// <summary>
        /// Gets or sets the last name of the person.
        /// </summary>
        /// <value>The last name of the person.</value>
        public string PersonLastName { get; set; }
        /// <summary>
        /// Gets or sets the filled by user first name.
        /// </summary>
        /// <value>The filled by user first name.</value>
        public string FilledByUserFirstName { get; set; }
        /// <summary>
        /// Gets or sets the filled by user last name.
        /// </summary>
        /// <value>The filled by user last name.</value>
        public string FilledByUserLastName { get; set; }
        /// <summary>
        /// Gets or sets the activity count.
        /// </summary>
        /// <value>The activity count.</value>
        public int ActivityCount { get; set; }
        /// <summary>
        /// Gets or sets the placement start date.
        /// </summary>
        /// <value>The placement start date.</value>
        public DateTime? PlacementStartDate { get; set; }
        /// <summary>
        /// Gets or sets the placement end date.
        /// </summary>
        /// <value>The placement end date.</value>
        public DateTime? PlacementEndDate { get; set; }
        /// <summary>
        /// Gets or sets the previous contract period id.
        /// </summary>
        /// <value>The previous contract period id.</value>
        public int PreviousContractPeriodId { get; set; }
        /// <summary>
        /// Gets or sets the next contract period id.
        /// </summary>
        /// <value>The next contract period id.</value>
        public int NextContractPeriodId { get; set; }
        /// <summary>
        /// Gets or sets the person id.
        /// </summary>
        /// <value>The person id.</value>
        public int PersonId { get; set; }
        /// <summary>
        /// Gets or sets the job id.
        /// </summary>
        /// <value>The job id.</value>
        public int JobId { get; set; }
        /// <summary>
        /// Gets or sets the company id.
        /// </summary>
        /// <value>The company id.</value>
        public int CompanyId { get; set; }
        /// <summary>
        /// Gets or sets the filled by user id.
        /// </summary>
        /// <value>The filled by user id.</value>
        public int FilledByUserId { get; set; }
        /// <summary>
        /// Gets or sets the company contact id.
        /// </summary>
        /// <value>The company contact id.</value>
        public int? CompanyContactId { get; set; }
        /// <summary>
        /// Gets or sets the company contact title.
        /// </summary>
        /// <value>The company contact title.</value>
        public string CompanyContactTitle { get; set; }
        /// <summary>
        /// Gets or sets the company contact first name.
        /// </summary>
        /// <value>The company contact first name.</value>
        public string CompanyContactFirstName { get; set; }
        /// <summary>
        /// Gets or sets the company contact middle name.
        /// </summary>
        /// <value>The company contact middle name.</value>
        public string CompanyContactMiddleName { get; set; }
        /// <summary>
        /// Gets or sets the company contact last name.
        /// </summary>
        /// <value>The company contact last name.</value>
        public string CompanyContactLastName { get; set; }
        /// <summary>
        /// Gets or sets the person's working for company contact id.
        /// </summary>
        /// <value>The working for company contact id.</value>
        public int? WorkingForCompanyContactId { get; set; }
        /// <summary>
        /// Gets or sets the working for company contact title.
        /// </summary>
        /// <value>The working for company contact title.</value>
        public string WorkingForCompanyContactTitle { get; set; }
        /// <summary>
        /// Gets or sets the working for company contact first name.
        /// </summary>
        /// <value>The working for company contact first name.</value>
        public string WorkingForCompanyContactFirstName { get; set; }
        /// <summary>
        /// Gets or sets the working for company contact middle name.
        /// </summary>
        /// <value>The working for company contact middle name.</value>
        public string WorkingForCompanyContactMiddleName { get; set; }
        /// <summary>
        /// Gets or sets the working for company contact last name.
        /// </summary>
        /// <value>The working for company contact last name.</value>
        public string WorkingForCompanyContactLastName { get; set; }
        /// <summary>
        /// Gets or sets the invoice company contact id.
        /// </summary>
        /// <value>The invoice company contact id.</value>
        public int? InvoiceCompanyContactId { get; set; }
        /// <summary>
        /// Gets or sets the invoice company contact title.
        /// </summary>
        /// <value>The invoice company contact title.</value>
        public string InvoiceCompanyContactTitle { get; set; }
        /// <summary>
        /// Gets or sets the invoice company contact first name.
        /// </summary>
        /// <value>The invoice company contact first name.</value>
        public string InvoiceCompanyContactFirstName { get; set; }
        /// <summary>
        /// Gets or sets the invoice company contact middle name.
        /// </summary>
        /// <value>The invoice company contact middle name.</value>
        public string InvoiceCompanyContactMiddleName { get; set; }
        /// <summary>
        /// Gets or sets the invoice company contact last name.
        /// </summary>
        /// <value>The invoice company contact last name.</value>
        public string InvoiceCompanyContactLastName { get; set; }
        /// <summary>
        /// Gets the actual start date.
        /// </summary>
        /// <value>The actual start date.</value>
        public DateTime ActualStartDate { get { return StartDate ?? PlacementStartDate ?? DateTime.MinValue; } }
        /// <summary>
        /// Gets the actual end date.
        /// </summary>
        /// <value>The actual end date.</value>
        public DateTime ActualEndDate { get { return EndDate ?? PlacementEndDate ?? DateTime.MaxValue; } }
        /// <summary>
        /// Gets or sets the contract period activities.
        /// </summary>
        /// <value>The contract period activities.</value>
        public List<IContractPeriodActivity> ContractPeriodActivities { get; set; }
        /// <summary>
        /// Gets the contact activity.
        /// </summary>
        /// <value>The contact activity.</value>
        public IContractPeriodActivity ContactActivity
        {
            // Returns the first activity whose recipient table is Contacts. If more than one
            // matches, the later ones are ignored, so list order decides which one is returned.
            get
            {
                // A null activity list gives null here instead of throwing. An empty list also
                // gives null.
                if (ContractPeriodActivities == null)
                    return null;
                foreach (var cpa in ContractPeriodActivities)
                {
                    if (cpa.RecipientTableId == DramevioTableId.Contacts)
                        return cpa;
                }
                return null;
            }
        }
        /// <summary>
        /// Gets the applicant activity.
        /// </summary>
        /// <value>The applicant activity.</value>
        public IContractPeriodActivity ApplicantActivity
        {
            // This mirrors ContactActivity but matches the Applicants table. Only the first
            // matching activity in list order is returned.
            get
            {
                // A null or empty activity list gives null.
                if (ContractPeriodActivities == null)
                    return null;
                foreach (var cpa in ContractPeriodActivities)
                {
                    if (cpa.RecipientTableId == DramevioTableId.Applicants)
                        return cpa;
                }
                return null;
            }
        }
        /// <summary>
        /// Gets a value indicating whether [requires applicant contract].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [requires applicant contract]; otherwise, <c>false</c>.
        /// </value>
        public bool RequiresApplicantContract { get { return ContractOption == ContractPeriodContractOption.BothContractsRequired || ContractOption == ContractPeriodContractOption.BothContractsOptional || ContractOption == ContractPeriodContractOption.ApplicantContractRequired; } }
        /// <summary>
        /// Gets a value indicating whether [requires contact contract].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [requires contact contract]; otherwise, <c>false</c>.
        /// </value>
        public bool RequiresContactContract { get { return ContractOption == ContractPeriodContractOption.BothContractsRequired || ContractOption == ContractPeriodContractOption.BothContractsOptional || ContractOption == ContractPeriodContractOption.ContactContractRequired; } }
        /// <summary>
        /// Gets the name of the person.
        /// </summary>
        /// <value>The name of the person.</value>
        public string PersonName { get { return PersonNameHelper.FullName(PersonFirstName, PersonLastName); } }
        /// <summary>
        /// Gets the name of the filled by user.
        /// </summary>
        /// <value>The name of the filled by user.</value>
        public string FilledByUserName { get { return PersonNameHelper.FullName(FilledByUserFirstName, FilledByUserLastName); } }
        /// <summary>
        /// Gets the company contact name.
        /// </summary>
        /// <value>The name of the company contact.</value>
        public string CompanyContactName { get { return PersonNameHelper.FullName(CompanyContactFirstName, CompanyContactLastName); } }
        /// <summary>
        /// Gets the working for company contact name.
        /// </summary>
        /// <value>The name of the working for company contact.</value>
        public string WorkingForCompanyContactName { get { return PersonNameHelper.FullName(WorkingForCompanyContactFirstName, WorkingForCompanyContactLastName); } }
        /// <summary>
        /// Gets the invoice company contact name.
        /// </summary>
        /// <value>The name of the invoice company contact.</value>
        public string InvoiceCompanyContactName { get { return PersonNameHelper.FullName(InvoiceCompanyContactFirstName, InvoiceCompanyContactLastName); } }
        /// <summary>
        /// Gets a value indicating whether this instance is current.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is current; otherwise, <c>false</c>.
        /// </value>
        public bool IsCurrent { get { return (StartDate ?? DateTime.MinValue) <= DateTime.Today && (EndDate ?? DateTime.MaxValue) >= DateTime.Today; } }

        /// <summary>
        /// The result depends on the current date, so it changes from day to day.
        /// </summary>
        public DateTime DateInPeriod { get { DateTime today = DateTime.Today; return today < ActualStartDate ? ActualStartDate : (today > ActualEndDate ? ActualEndDate : today); } }

        /// <summary>
        /// With no StartDate of its own, a period counts as the first one. Otherwise it counts as
        /// first only when its StartDate equals PlacementStartDate exactly, time of day included. A
        /// null PlacementStartDate never equals a set StartDate.
        /// </summary>
        public bool IsFirstPeriod { get { return StartDate == null ? true : StartDate == PlacementStartDate; } }

        #endregion
    }
}
