/*
 * Holds the fields that person submission records share on top of the base submission: contact and
 * person names, payment and currency, responses, dates and likelihood. The name properties are
 * derived by joining first and last names through PersonNameHelper and are never stored.
 * CopyProperties takes a fixed set of values from another shared submission so that a new record
 * can start from an existing one's details.
 */
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Placements;
using System;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class PersonSubmissionShared : SubmissionShared, IPersonSubmissionShared
    {
        public string SourceName
        {
            // Joins the two source name parts the same way as a first and last name.
            get { return PersonNameHelper.FullName(SourceName1, SourceName2); }
        }

        /// <summary>
        /// PaymentCurrencyId and PaymentCurrency are set on their own; CopyProperties copies
        /// neither of them.
        /// </summary>
        public int? PaymentCurrencyId { get; set; }
        public string PaymentCurrency { get; set; }
        public string PersonsName
        {
            get { return PersonNameHelper.FullName(PersonFirstName, PersonLastName); }
        }
        public string ContactTitle { get; set; }
        public string ContactFirstName { get; set; }
        public string ContactMiddleName { get; set; }
        public string ContactLastName { get; set; }
        public bool IsInterviewRequested { get; set; }
        public decimal? Payment { get; set; }
        public ChargePaymentInterval? PaymentInterval { get; set; }

        public DateTime? LastSubmittedDateTime { get; set; }
        public int? LastPostingHistoryId { get; set; }
        public string CvSubmittedUserFirstName { get; set; }
        public string CvSubmittedUserLastName { get; set; }
        public string RespondedUserFirstName { get; set; }
        public string RespondedUserLastName { get; set; }
        public string RespondedUserName
        {
            get { return PersonNameHelper.FullName(RespondedUserFirstName, RespondedUserLastName); }
        }
        public string PersonName
        {
            get { return PersonNameHelper.FullName(PersonFirstName, PersonLastName); }
        }

        public int? RespondedUserId { get; set; }
        public DateTime? RespondedDateTime { get; set; }
        public string Notes { get; set; }
        public DateTime? LatestOfferDateTime { get; set; }
        public DateTime? LatestPrePlacementDateTime { get; set; }
        public decimal? Likelihood { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string ContactsName
        {
            get { return PersonNameHelper.FullName(ContactFirstName, ContactLastName); }
        }

        /// <summary>
        /// Built from the contact's first and last names only.
        /// </summary>
        public string ContactInitials
        {
            get { return PersonNameHelper.Initials(ContactFirstName, ContactLastName); }
        }

        /// <summary>
        /// Puts the currency text right in front of the amount, with no space and at most two
        /// decimal places, so "EUR" and 1234.5 give "EUR1234.5" and 12.3456 gives "EUR12.35". A
        /// null currency leaves just the number, and a null Payment gives null. The decimal
        /// separator follows the current culture.
        /// </summary>
        public string PaymentAndCurrency
        {
            get
            {
                if (Payment != null)
                {
                    return PaymentCurrency + Payment.Value.ToString("0.##");
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Overwrites this object's job, person, contact, payment, source, supplier, status and
        /// responder values with those of sourceItem. Id, the currency fields,
        /// LastSubmittedDateTime, LastPostingHistoryId and the latest offer and pre-placement dates
        /// are not copied and keep their current values. The derived names change too, because they
        /// are built from the copied name parts.
        /// </summary>
        public void CopyProperties(IPersonSubmissionShared sourceItem)
        {
            JobId = sourceItem.JobId;
            PersonId = sourceItem.PersonId;
            CompanyContactId = sourceItem.CompanyContactId;
            Notes = sourceItem.Notes;
            Payment = sourceItem.Payment;
            PaymentInterval = sourceItem.PaymentInterval;
            JobTitle = sourceItem.JobTitle;
            Likelihood = sourceItem.Likelihood;
            StartDate = sourceItem.StartDate;
            EndDate = sourceItem.EndDate;
            SuppliedByTableId = sourceItem.SuppliedByTableId;
            SuppliedByRecordId = sourceItem.SuppliedByRecordId;
            SuppliedDateTime = sourceItem.SuppliedDateTime;
            RespondedUserId = sourceItem.RespondedUserId;
            RespondedDateTime = sourceItem.RespondedDateTime;
            SourceTableId = sourceItem.SourceTableId;
            SourceRecordId = sourceItem.SourceRecordId;
            MediaChannelListItemId = sourceItem.MediaChannelListItemId;
            SourceName1 = sourceItem.SourceName1;
            SourceName2 = sourceItem.SourceName2;
            PersonTitle = sourceItem.PersonTitle;
            PersonFirstName = sourceItem.PersonFirstName;
            PersonMiddleName = sourceItem.PersonMiddleName;
            PersonLastName = sourceItem.PersonLastName;
            ContactTitle = sourceItem.ContactTitle;
            ContactFirstName = sourceItem.ContactFirstName;
            ContactMiddleName = sourceItem.ContactMiddleName;
            ContactLastName = sourceItem.ContactLastName;
            CompanyId = sourceItem.CompanyId;
            CompanyName = sourceItem.CompanyName;
            StatusName = sourceItem.StatusName;
            StatusColour = sourceItem.StatusColour;
            SuppliedByPersonTitle = sourceItem.SuppliedByPersonTitle;
            SuppliedByPersonFirstName = sourceItem.SuppliedByPersonFirstName;
            SuppliedByPersonMiddleName = sourceItem.SuppliedByPersonMiddleName;
            SuppliedByPersonLastName = sourceItem.SuppliedByPersonLastName;
            SuppliedByCompanyName = sourceItem.SuppliedByCompanyName;
            CvSubmittedUserFirstName = sourceItem.CvSubmittedUserFirstName;
            CvSubmittedUserLastName = sourceItem.CvSubmittedUserLastName;
            RespondedUserFirstName = sourceItem.RespondedUserFirstName;
            RespondedUserLastName = sourceItem.RespondedUserLastName;
            WorkType = sourceItem.WorkType;
            IsActive = sourceItem.IsActive;
            IsInterviewRequested = sourceItem.IsInterviewRequested;
            PlacementId = sourceItem.PlacementId;
            IsAssociatedJobOpen = sourceItem.IsAssociatedJobOpen;
        }
    }
}
