/*
 * Flattens one marketing target that may be a person, a company contact or a company, with its
 * contact data, consent, exclusion counts and inactive period. RecordId and TableId pick the
 * target by the same precedence: company contact first, then company, then person, so the two must
 * change together. Name and Initials fall back to the company name when both person names are
 * blank. The remaining members turn the stored dates and counts into yes/no answers about whether
 * the target can be marketed today.
 */
namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Common.Lib.Attributes;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Common.Lib.Helpers;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;
    using System;

    public class MarketingData : IMarketingData
    {
        public int PersonId { get; set; }

        public RecordStatus RecordStatus { get; set; }

        public int? CompanyContactId { get; set; }

        public string CompanyName { get; set; }

        public int? CompanyId { get; set; }

        public string Title { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }

        public string CommunicationData { get; set; }

        public bool HasConsent { get; set; }

        public bool AllowMarketing { get; set; }

        public DateTime? LastMarketedDateTime { get; set; }

        public int LenientExclusionCount { get; set; }

        public int StrictExclusionCount { get; set; }

        public DateTime? InactiveStartDate { get; set; }

        public DateTime? InactiveEndDate { get; set; }

        public bool ExcludeLetter { get; set; }

        public bool ExcludeEmail { get; set; }

        public bool ExcludeSms { get; set; }

        public bool IsInvalidEntry { get; set; }

        public int? MarketingEventId { get; set; }

        [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
        public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

        public string Name
        {
            get
            {
                if (string.IsNullOrWhiteSpace(this.FirstName) && string.IsNullOrWhiteSpace(this.LastName))
                    return this.CompanyName;

                return PersonNameHelper.FullName(this.FirstName, this.LastName);
            }
        }

        /// <summary>
        /// An id counts only when it is above zero, so a CompanyContactId of 0 falls through to
        /// CompanyId. Example: CompanyContactId null and CompanyId 42 return 42, and TableId gives
        /// Company.
        /// </summary>
        public int RecordId
        {
            get
            {
                var companyContactId = this.CompanyContactId;
                if (companyContactId.GetValueOrDefault() > 0 && companyContactId.HasValue)
                {
                    var id = this.CompanyContactId;

                    return id.Value;
                }

                var companyId = this.CompanyId;
                if (companyId.GetValueOrDefault() > 0 && companyId.HasValue)
                {
                    var id = this.CompanyId;

                    return id.Value;
                }

                return this.PersonId;
            }
        }

        public DramevioTableId TableId
        {
            get
            {
                var companyContactId = this.CompanyContactId;
                if (companyContactId.GetValueOrDefault() > 0 && companyContactId.HasValue)
                    return DramevioTableId.CompanyContact;

                var companyId = this.CompanyId;
                return companyId.GetValueOrDefault() > 0 && companyId.HasValue
                    ? DramevioTableId.Company
                    : DramevioTableId.Person;
            }
        }

        public bool HasNoCommunicationData => string.IsNullOrEmpty(this.CommunicationData);

        public string Initials
        {
            get
            {
                // Uses the company name alone, with no last name, when both person names are
                // blank.
                return string.IsNullOrWhiteSpace(this.FirstName) && string.IsNullOrWhiteSpace(this.LastName)
                    ? PersonNameHelper.Initials(this.CompanyName, null)
                    : PersonNameHelper.Initials(this.FirstName, this.LastName);
            }
        }

        /// <summary>
        /// The target is inactive from InactiveStartDate inclusive to InactiveEndDate exclusive,
        /// and a missing bound is open. An end date of today already counts as active again, and
        /// with both dates null the result is false.
        /// </summary>
        public bool IsCurrentlyInactive
        {
            get
            {
                if (this.InactiveStartDate != null || this.InactiveEndDate != null)
                {
                    var today = DateTime.Today;

                    var objA = this.InactiveStartDate;

                    if (today >= (objA.HasValue ? objA.GetValueOrDefault() : DateTime.MinValue))
                    {
                        var dateTime = DateTime.Today;

                        var inactiveEndDate = this.InactiveEndDate;
                        DateTime objB = inactiveEndDate.HasValue ? inactiveEndDate.GetValueOrDefault() : DateTime.MaxValue;

                        if (dateTime < objB)
                            return true;
                    }
                }

                return false;
            }
        }

        public bool HasExclusions => this.StrictExclusionCount > 0 || this.LenientExclusionCount > 0;

        /// <summary>
        /// Returns true when the target was never marketed or no limit is given. Otherwise the
        /// allowed gap must end before today: last marketed at midnight 10 days ago with
        /// allowableDays 7 ends 3 days ago, which is true, while allowableDays 10 lands on today,
        /// which is false.
        /// </summary>
        public bool IsLastMarketedToOk(int? allowableDays)
        {
            if (LastMarketedDateTime == null || !allowableDays.HasValue) return true;

            return LastMarketedDateTime.Value.AddDays(allowableDays.Value) < DateTime.Today;
        }
    }
}
