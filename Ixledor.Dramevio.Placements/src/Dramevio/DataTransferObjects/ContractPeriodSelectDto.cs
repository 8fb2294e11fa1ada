/*
 * Extends ContractPeriodDto with display fields for the reason, company, job, person, filled-by
 * user and three company contacts. It also carries the actual and placement dates, an activity
 * count, and the period's activities packed into one string.
 */
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class ContractPeriodSelectDto : ContractPeriodDto, IContractPeriodSelectDto
    {
        public string ReasonName { get; set; }

        public string CompanyName { get; set; }

        public string JobTitle { get; set; }

        public string PersonTitle { get; set; }

        public string PersonFirstName { get; set; }

        public string PersonMiddleName { get; set; }

        public string PersonLastName { get; set; }
                
        public string FilledByUserFirstName { get; set; }

        public string FilledByUserLastName { get; set; }

        public int ActivityCount { get; set; }

        public DateTime PlacementStartDate { get; set; }

        public DateTime? PlacementEndDate { get; set; }

        /// <summary>
        /// ActualStartDate is non-nullable while the inherited StartDate is nullable, so it always
        /// holds a value, DateTime.MinValue if never set.
        /// </summary>
        public DateTime ActualStartDate { get; set; }

        public DateTime? ActualEndDate { get; set; }

        public int FilledByUserId { get; set; }

        public int PersonId { get; set; }

        public int JobId { get; set; }

        public int CompanyId { get; set; }

        /// <summary>
        /// Each contact group has a nullable id with title and first, middle and last names, so any
        /// of the three contacts may be absent.
        /// </summary>
        public int? CompanyContactId { get; set; }

        public string CompanyContactTitle { get; set; }

        public string CompanyContactFirstName { get; set; }

        public string CompanyContactMiddleName { get; set; }

        public string CompanyContactLastName { get; set; }

        public int? WorkingForCompanyContactId { get; set; }

        public string WorkingForCompanyContactTitle { get; set; }

        public string WorkingForCompanyContactFirstName { get; set; }

        public string WorkingForCompanyContactMiddleName { get; set; }

        public string WorkingForCompanyContactLastName { get; set; }

        public int? InvoiceCompanyContactId { get; set; }

        public string InvoiceCompanyContactTitle { get; set; }

        public string InvoiceCompanyContactFirstName { get; set; }

        public string InvoiceCompanyContactMiddleName { get; set; }

        public string InvoiceCompanyContactLastName { get; set; }

        /// <summary>
        /// This is a single string rather than a collection, so its content must be parsed by
        /// whatever reads it and built by whatever fills it.
        /// </summary>
        public string ContractPeriodActivityData { get; set; }
    }
}
