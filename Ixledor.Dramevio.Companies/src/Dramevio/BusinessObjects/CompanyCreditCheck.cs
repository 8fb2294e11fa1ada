/*
 * Holds company credit check and company department records as serializable data objects.
 * CompanyCreditCheck computes read-only values on each read: whether the check is still valid
 * against today's local date, friendly durations to and from today, a currency-formatted limit,
 * and business, warning and prevention flags. Those flags are taken only from
 * CreditCheckCompliantLevel. CompanyDepartment builds full names for its invoice contact and main
 * contact from their first and last names.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Types;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Lib.Compliance;

namespace Ixledor.Dramevio.BusinessObjects
{
    [Serializable]
    public class CompanyCreditCheck : CommonBusinessObject, ICompanyCreditCheck
    {
        #region Public Properties

        public int CompanyId { get; set; }

        public DateTime CheckedDate { get; set; }

        public DateTime? NextCheckDate { get; set; }

        public decimal? CreditLimit { get; set; }

        public IntervalType? CreditLimitInterval { get; set; }

        public int? CreditLimitCurrencyId { get; set; }

        public byte CreditLimitOption { get; set; }

        public decimal? OutstandingBalance { get; set; }

        public DateTime? LastOutstandingBalanceDateTime { get; set; }

        public int CreditScore { get; set; }

        public int CreditScoreSourceListItemId { get; set; }

        public string Notes { get; set; }

        public string CompanyName { get; set; }

        public CompliantLevel CreditCheckCompliantLevel { get; set; }

        public string CreditScoreSource { get; set; }

        public int? LiveJobCount { get; set; }

        public int? LivePersonSubmissionCount { get; set; }

        public int? LivePlacementCount { get; set; }

        public string CurrencyDisplaySymbol { get; set; }

        public int CreditCheckCount { get; set; }

        public decimal AverageCreditScore { get; set; }

        /// <summary>
        /// This can be different from current credit check CreatedDate if first credit check was deleted/archived
        /// </summary>
        public DateTime FirstCreatedDateTime { get; set; }

        /// <summary>
        /// CreatedTimestamp of First CompanyCreate statistics object
        /// </summary>
        public DateTime CompanyCreatedDateTime { get; set; }

        public int DocumentCount { get; set; }

        public string DocumentName { get; set; }

        public string DocumentFileName { get; set; }

        public int? DocumentFileId { get; set; }

        #endregion Public Properties


        #region Public Readonly Properties

        /// <summary>
        /// A missing NextCheckDate counts as valid. Otherwise the next check must fall after
        /// midnight today, and its time part is compared too. So a next check dated today at 00:00
        /// is invalid, while one today at 10:00 is still valid.
        /// </summary>
        public bool IsValidCheck
        {
            get { return NextCheckDate != null ? (NextCheckDate > DateTime.Now.Date) : true; }
        }

        public string TimeSinceCheckedDate
        {
            // Measures from the stored CheckedDate, time part included, to midnight today in local
            // time.
            get { return new RangeDates(CheckedDate, DateTime.Now.Date).ToFriendyDurationString(); }
        }

        public string TimeUntilNextCheckDate
        {
            // Null when no next check is set; otherwise the range runs from midnight today to
            // NextCheckDate.
            get { return NextCheckDate.HasValue ? new RangeDates(DateTime.Now.Date, NextCheckDate.Value).ToFriendyDurationString() : null; }
        }

        public string CreatedUserName
        {
            // Joins the two names with one space and does no trimming.
            get { return CreatedUserFirstName + ' ' + CreatedUserLastName; }
        }

        public bool HasCreditLimit
        {
            get { return CreditLimit.HasValue; }
        }

        public string FormattedCreditLimit
        {
            get
            {
                if (CreditLimit.HasValue)
                {
                    // The N2 format follows the current culture and always shows two decimals with
                    // group separators. For example, symbol "£" and 1500 give "£1,500.00" under a
                    // UK culture. The symbol is prefixed exactly as stored.
                    return CurrencyDisplaySymbol + CreditLimit.Value.ToString("N2");
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// By default (can be overridden by advanced compliance) if company is not compliant
        /// we cannot do business with company
        /// </summary>
        public bool AllowBusiness 
        { 
            // Business is allowed for exactly two levels, Compliant and Informational; every other
            // level blocks it.
            get { return (CreditCheckCompliantLevel == CompliantLevel.Compliant
                        || CreditCheckCompliantLevel == CompliantLevel.Informational); } 
        }

        /// <summary>
        /// By default (can be overridden by advanced compliance) show warnings if company is not compliant
        /// </summary>
        public bool ShowWarning
        {
            // Relies on the numeric order of CompliantLevel: every level whose value is at or
            // above Informational shows a warning. Reordering the enum changes this result.
            get { return (CreditCheckCompliantLevel >= CompliantLevel.Informational); }
        }

        /// <summary>
        /// We should prevent creation of jobs for company if company is not compliant
        /// </summary>
        public bool PreventJobCreations
        {
            // Job creation is blocked only at NonCompliant; the submission and placement flags
            // below each block a wider set of levels.
            get { return (CreditCheckCompliantLevel == CompliantLevel.NonCompliant); }
        }

        /// <summary>
        /// We should prevent creation of submissions for company if company is not compliant
        /// </summary>
        public bool PreventSubmissions
        {
            // Adds Interim to the job rule, so an Interim company can take jobs but not
            // submissions.
            get { return (CreditCheckCompliantLevel == CompliantLevel.NonCompliant || 
                        CreditCheckCompliantLevel == CompliantLevel.Interim); }
        }

        /// <summary>
        /// We should prevent creation of placements for company if company is not compliant
        /// </summary>
        public bool PreventPlacements
        {
            // Adds FullyCompliantTemporaryOverride to the submission rule, so that level allows
            // jobs and submissions but not placements.
            get { return (CreditCheckCompliantLevel == CompliantLevel.NonCompliant || 
                        CreditCheckCompliantLevel == CompliantLevel.Interim ||
                        CreditCheckCompliantLevel == CompliantLevel.FullyCompliantTemporaryOverride); }
        }

        #endregion Public Readonly Properties
    }

    /// <summary>
    /// Department record that carries its own ids along with flat fields for the names of its
    /// related contacts, the invoice address, default contact details and the cost centre.
    /// </summary>
    [Serializable]
    public class CompanyDepartment : CommonBusinessObject, ICompanyDepartment
    {
        #region Public Properties

        public int CompanyId { get; set; }
        public string Name { get; set; }
        public int? CostCentreId { get; set; }
        public int? InvoiceCompanyContactId { get; set; }
        public int? TypeListItemId { get; set; }
        public int? TypeListItemColour { get; set; }
        public int? CompanyContactId { get; set; }
        public string Notes { get; set; }
        public int? ParentCompanyDepartmentId { get; set; }
        public int InvoiceCompanyAddressId { get; set; }
        public string InvoiceCompanyContactTitle { get; set; }
        public string InvoiceCompanyContactFirstName { get; set; }
        public string InvoiceCompanyContactMiddleName { get; set; }
        public string InvoiceCompanyContactLastName { get; set; }
        public string CompanyContactTitle { get; set; }
        public string CompanyContactFirstName { get; set; }
        public string CompanyContactMiddleName { get; set; }
        public string CompanyContactLastName { get; set; }
        public string InvoiceAddress { get; set; }
        public string InvoicePostCode { get; set; }
        public string InvoiceLocation { get; set; }
        public int InvoiceGeoLocationId { get; set; }
        public string DefaultTelephone { get; set; }
        public string DefaultEmail { get; set; }
        public int? DefaultTelephoneCommunicationId { get; set; }
        public int ContactCount { get; set; }
        public int? DefaultEmailCommunicationId { get; set; }
        public string CostCentreName { get; set; }

        #endregion Public Properties

        #region Public Readonly Properties

        public string InvoiceCompanyContactFullName
		{
			// Title and middle name are not passed, so they never appear in either full name.
			get { return PersonNameHelper.FullName(InvoiceCompanyContactFirstName, InvoiceCompanyContactLastName); }
		}

        public string CompanyContactFullName
		{
			get { return PersonNameHelper.FullName(CompanyContactFirstName, CompanyContactLastName); }
		}

        #endregion Public Readonly Properties
    }
}
