/*
 * Flat, mutable record of a job's fields, built on the common transfer-object base and
 * implementing IJobDto. The fields are ids of linked records, copied display text such as names
 * and the primary address, dates, flags and byte-coded options. Every member is an auto-property
 * without logic, so only nullability tells what is optional. When unset, non-nullable ids and
 * counts read 0 and bools read false, while nullable members read null.
 */
using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobDto: CommonDataTransferObject, IJobDto
    {
        #region IJobDTO Members

        /// <summary>
        /// Non-nullable, so an unset company or contact id reads 0, and callers cannot tell that
        /// apart from an explicit 0.
        /// </summary>
        public System.Int32 CompanyId { get; set; }
        public System.Int32 CompanyContactId { get; set; }
        public System.Nullable<System.Int32> OwnerUserId { get; set; }
        public string DefaultTelephone { get; set; }
        public string DefaultTelephoneExtension { get; set; }
        public string DefaultEmail { get; set; }
        public string DefaultUrl { get; set; }
        /// <summary>
        /// A count kept beside a single set of Primary* fields, and nothing here ties the count to
        /// whether those primary values are filled.
        /// </summary>
        public System.Int32 AddressCount { get; set; }
        public System.Nullable<System.Int32> PrimaryAddressId { get; set; }
        public string PrimaryAddress { get; set; }
        public string PrimaryPostCode { get; set; }
        public System.Nullable<System.Int32> PrimaryGeoLocationId { get; set; }
        public string PrimaryAddressName { get; set; }
        public string PrimaryLocation { get; set; }
        /// <summary>
        /// Byte-coded and nullable, so it holds 0 to 255 or null, and this class assigns no meaning
        /// to the values.
        /// </summary>
        public System.Nullable<System.Byte> PrimaryAddressType { get; set; }
        public bool IsFavourite { get; set; }
        public System.Nullable<System.Int32> AccessUserGroupId { get; set; }
        public string AccessUserGroupName { get; set; }
        public System.Nullable<System.Int32> TypeListItemId { get; set; }
        public System.Nullable<System.Int32> TypeId { get; set; }
        public string TypeName { get; set; }
        public System.Nullable<System.Int32> WorkingForCompanyContactId { get; set; }
        public System.Nullable<System.Int32> InvoiceCompanyContactId { get; set; }
        public System.Nullable<System.Int32> JobReasonListItemId { get; set; }
        /// <summary>
        /// Colours are held as nullable Int32 values rather than a colour type, so no colour
        /// conversion happens in this class.
        /// </summary>
        public System.Nullable<System.Int32> StatusColour { get; set; }
        public System.Nullable<System.Int32> CategoryListItemId { get; set; }
        public string CategoryName { get; set; }
        public System.Nullable<System.Int32> CategoryColour { get; set; }
        public string Profile { get; set; }
        public string ProfileHtml { get; set; }
        public System.Nullable<System.Int32> CostCentreId { get; set; }
        public System.Nullable<System.Int32> BrandUserGroupId { get; set; }
        /// <summary>
        /// Four independent nullable dates, with no ordering checked between start, end, closed and
        /// expiry.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? ClosedDate { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public string JobTitle { get; set; }
        public System.Nullable<System.Int32> StatusListItemId { get; set; }
        public System.Nullable<System.Int32> StatusId { get; set; }
        public string StatusName { get; set; }
        public string JobReference { get; set; }
        public string CustomerReference { get; set; }
        /// <summary>
        /// Plain Int32 with no range check, so zero or negative values are accepted.
        /// </summary>
        public System.Int32 NumberRequired { get; set; }
        public string WorkLocation { get; set; }
        public string WorkingDetails { get; set; }
        public System.Nullable<System.Int32> MaximumNumberOfCvsToSend { get; set; }
        public System.Nullable<System.DateTime> CvSendDeadlineDateTime { get; set; }
        public System.Nullable<System.DateTime> CvSendExpiryAlertSentDateTime { get; set; }
        public bool IsHotJob { get; set; }
        /// <summary>
        /// Each of these byte options holds 0 to 255 with no validation or named constants here.
        /// </summary>
        public System.Byte WorkType { get; set; }
        public System.Byte CheckInOption { get; set; }
        public System.Boolean PoNumberRequired { get; set; }
        public System.Nullable<System.Int32> LeadId { get; set; }
        public System.String PurchaseOrderNumber { get; set; }
        public System.Nullable<System.Int32> JobProjectId { get; set; }
        /// <summary>
        /// Decimal rather than integer, so fractional values such as 2.5 can be stored.
        /// </summary>
        public System.Nullable<System.Decimal> YearsExperience { get; set; }
        public System.Nullable<System.Int32> CountryId { get; set; }
        public System.Nullable<System.Int32> ReferenceMonths { get; set; }
        public System.Nullable<System.Int32> ReferenceNumber { get; set; }
        public System.Int32 WorkCapacity { get; set; }
        public System.Nullable<int> CareerLevelListItemId { get; set; }
        public System.Nullable<int> JobFunctionListItemId { get; set; }
        public bool IsNegotiable { get; set; }
        public System.Nullable<int> LocationId { get; set; }
        public byte JobType { get; set; }
        public System.Nullable<int> PaymentCurrencyId { get; set; }
        public System.Nullable<int> ChargeCurrencyId { get; set; }
        /// <summary>
        /// Nullable decimal with no bounds applied.
        /// </summary>
        public Decimal? Probability { get; set; }
        public bool IsFixedTermContract { get; set; }
        public string RecruitmentProcess { get; set; }
        public byte DefaultChargeInterval { get; set; }
        public byte? ComplianceTriggerLevel { get; set; }
        public bool IncludeJobFunctionCompliance { get; set; }

        public System.Nullable<int> AccountingEntityId { get; set; }

        public byte BaseType { get; set; }

        /// <summary>
        /// Nullable, unlike BaseType and JobType, so an unset arrangement reads null while the
        /// unset byte types read 0.
        /// </summary>
        public byte? WorkLocationArrangement { get; set; }

        #endregion

    }
}
