/*
 * Represents one expense under a placement: an amount with optional tax and a currency, the dates
 * it was incurred, paid and invoiced, its type and status, the person, company, contact and job it
 * belongs to, and attached document details. The computed members store nothing. Each read derives
 * display names, a type-and-description label, attachment presence, processed state, approval and
 * the value net of tax from the settable properties.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class Expense :
    CommonBusinessObject,
    IExpense

    {
        public int PlacementId {get; set;}
        public decimal Value {get; set;}
        public decimal? TaxValue {get; set;}
        public int CurrencyId {get; set;}
        public string Currency { get; set; }
        public bool HasReceipt {get; set;}
        public string Description { get; set; }
        /// <summary>
        /// The default is set at construction, so a new expense given no date reads as incurred
        /// today rather than DateTime.MinValue.
        /// </summary>
        public DateTime IncurredOnDate { get; set; } = DateTime.Today;
        public DateTime? PaidOnDate {get; set;}
        public DateTime? InvoicedDate {get; set;}
        public int TypeListItemId {get; set;}
        public int StatusListItemId {get; set;}
        public ExpensePaySource PaymentSource {get; set;}
        public int PersonId {get; set;}
        public string PersonTitle {get; set;}
        public string PersonFirstName {get; set;}
        public string PersonMiddleName {get; set;}
        public string PersonLastName {get; set;}
        public int CompanyId {get; set;}
        public string CompanyName {get; set;}
        public int WorkingForCompanyContactId {get; set;}
        public string WorkingForCompanyContactTitle {get; set;}
        public string WorkingForCompanyContactFirstName {get; set;}
        public string WorkingForCompanyContactMiddleName {get; set;}
        public string WorkingForCompanyContactLastName {get; set;}
        public int JobId { get; set; }
        public string JobTitle { get; set; }

        public TimesheetAndExpenseStatus Status { get; set; }
        public string Notes { get; set; }

        /// <summary>
        /// Only the first and last names are passed, so the title and middle name never appear in
        /// PersonName or WorkingForCompanyContactName.
        /// </summary>
        public string PersonName => PersonNameHelper.FullName(PersonFirstName, PersonLastName);
        public string WorkingForCompanyContactName
        {
            get
            {
                {
                    return PersonNameHelper.FullName(WorkingForCompanyContactFirstName, WorkingForCompanyContactLastName);
                }
            }
        }
        
        
        public int? DocumentId {get; set;}
        public int? DocumentFileId {get; set;}
        public string DocumentName {get; set;}
        public string FileName {get; set;}
        public int? TypeColour {get; set;}
        public string TypeName {get; set;}
        public string StatusName {get; set;}
        
        
        /// <summary>
        /// The description is appended only when it differs from TypeName, ignoring case under the
        /// current culture. For example, TypeName "Travel" with Description "travel" gives
        /// "Travel", while Description "Train fare" gives "Travel - Train fare".
        /// </summary>
        public string TypeAndName
        {
            get
            {
                var typeAndName=  TypeName;
                if (!string.Equals(TypeName, Description,StringComparison.CurrentCultureIgnoreCase))
                {
                    typeAndName = typeAndName + " - " + Description;
                }

                return typeAndName;
            }
        }
        
        public List<IDocument> Documents {get; set;}

        /// <summary>
        /// When Documents is null, the null-conditional gives a null count and the comparison is
        /// false, so both a null list and an empty list report no attachment.
        /// </summary>
        public bool HasAttachment => Documents?.Count > 0;

        /// <summary>
        /// True once either PaidOnDate or InvoicedDate is set, since ProcessedDate falls back from
        /// one to the other.
        /// </summary>
        public bool IsProcesses => ProcessedDate != null;

        /// <summary>
        /// PaidOnDate takes precedence, and InvoicedDate is returned only when no paid date exists.
        /// </summary>
        public DateTime? ProcessedDate
        {
            get
            {
                var d = PaidOnDate;
                if (d != null)
                    return d;
                return InvoicedDate;
            }
        }
        
        /// <summary>
        /// Only the Status enum is checked, not StatusListItemId.
        /// </summary>
        public bool IsStatusApproved => Status == TimesheetAndExpenseStatus.Approved;

        /// <summary>
        /// A missing tax value counts as zero. For example, Value 120 with TaxValue 20 gives 100,
        /// and Value 120 with TaxValue null gives 120.
        /// </summary>
        public decimal NetValue => Value - (TaxValue ?? 0);

    }

}
