/*
 * Carries one person row of a search result as settable fields, together with read-only properties
 * computed from those fields on every read. Nothing is cached, so each derived value reflects the
 * fields' state at the moment of reading, and fields may be set in any order. The derived values
 * combine separate parts into one value: birth day, month and year into a date; call date and time
 * into one moment; the two source names into export columns; and placement dates into past and
 * future flags judged against the local clock. DisplayName overrides the base class member and
 * returns the same full name as Name.
 */
using System;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
  public class SearchResultApplicant : BaseSearchResultItem, ISearchResultApplicant
  {
    public string FirstName { get; set; }

    public string LastName { get; set; }

    public int? PlacementPaymentCurrencyId { get; set; }

    public ChargePaymentInterval? PlacementPaymentInterval { get; set; }

    public decimal? PlacementCurrentPayment { get; set; }

    public string PlacementPaymentCurrency { get; set; }

    public int? CurrencyId { get; set; }

    public decimal? ContractRateRequired { get; set; }

    public ChargePaymentInterval? ContractRateInterval { get; set; }

    public decimal? PermanentSalaryRequired { get; set; }

    public string KnownAs { get; set; }

    public string PlacementJobTitle { get; set; }

    public string JobTitleRequired { get; set; }

    public int? PlacementId { get; set; }

    /// <summary>
    /// Recomputed by PersonNameHelper from FirstName and LastName on every read, so it follows any
    /// later change to either name.
    /// </summary>
    public string Initials { get { return PersonNameHelper.Initials(FirstName, LastName); } }

    public bool PermanentWorkRequired { get; set; }

    public bool TemporaryWorkRequired { get; set; }

    public bool ContractWorkRequired { get; set; }

    public bool WillRelocate { get; set; }

    public bool ExcludeEmail { get; set; }

    public bool ExcludeLetter { get; set; }

    public bool ExcludeSms { get; set; }

    public bool IsTermsAndConditionsSent { get; set; }

    public bool IsCvScanned { get; set; }

    public DateTime? LastCvReceivedDateTime { get; set; }

    public DateTime? LastFormattedCvDateTime { get; set; }

    public decimal? PlacementFeedbackRating { get; set; }

    public string MiddleName { get; set; }

    public string Title { get; set; }

    public MaritalStatusType MaritalStatus { get; set; }

    public RegistrationType RegistrationType { get; set; }

    public bool IsCompliant { get; set; }

    public byte? BirthDay { get; set; }

    public byte? BirthMonth { get; set; }

    public short? BirthYear { get; set; }

    public DateTime? NextAvailableDate { get; set; }

    public int NoticePeriod { get; set; }

    public NoticeType NoticeInterval { get; set; }

    public AvailabilityType AvailabilityType { get; set; }

    public string ShortComment { get; set; }

    public ShortCommentType ShortCommentType { get; set; }

    public int? PrimaryNationalityId { get; set; }

    public string PrimaryNationality { get; set; }

    public PreferredCommunicationMethodType? PreferredCommunicationMethod { get; set; }

    public DateTime? LastContactedDateTime { get; set; }

    public DateTime? InactiveStartDate { get; set; }

    public DateTime? InactiveEndDate { get; set; }

    public RecruitmentExclusionStatus RecruitmentExclusionStatus { get; set; }

    public int? LinkedCompanyId { get; set; }

    public string LinkedCompanyName { get; set; }

    public int? LinkedCompanyContactId { get; set; }

    public bool? PreferencePermanentWorkRequired { get; set; }

    public bool? PreferenceContractWorkRequired { get; set; }

    public bool? PreferenceTemporaryWorkRequired { get; set; }

    public decimal? PreferencePermanentSalaryRequired { get; set; }

    public decimal? PreferenceContractRateRequired { get; set; }

    public ChargePaymentInterval? PreferenceContractRateInterval { get; set; }

    public int? PreferenceCurrencyId { get; set; }

    public string PreferenceCurrency { get; set; }

    public string PreferenceCurrencyCode { get; set; }

    public string PreferenceJobTitle { get; set; }

    public string PreferenceJobFunctionName { get; set; }

    public bool? PreferencePublicSector { get; set; }

    public bool? PreferencePrivateSector { get; set; }

    public bool? PreferenceNotForProfitSector { get; set; }

    public bool? PreferencePartTime { get; set; }

    public bool? PreferenceFullTime { get; set; }

    public string PlacementCompanyName { get; set; }

    public string PlacementJobFunctionName { get; set; }

    public WorkType? PlacementWorkType { get; set; }

    public WorkCapacity? PlacementWorkCapacity { get; set; }

    public BusinessSector? PlacementBusinessSector { get; set; }

    public DateTime? NextCallDate { get; set; }

    public TimeSpan? NextCallTime { get; set; }

    public DateTime? NextCallDateTime
    {
      get
      {
        DateTime? nextCallDate = NextCallDate;

        if (nextCallDate == null)
        {
          return null;
        }

        // A missing time counts as midnight: a call date at midnight with a NextCallTime of 14:30
        // gives that date at 14:30, and a null time gives the date unchanged.
        return ((DateTime)nextCallDate).Add(NextCallTime ?? new TimeSpan(0));
      }
    }

    public decimal? InterviewFeedbackRating { get; set; }

    public string SourceName1 { get; set; }

    public string SourceName2 { get; set; }

    public DramevioTableId? SourceTableId { get; set; }

    public DateTime? PrimaryQualifiedDate { get; set; }

    public WorkCapacity WorkCapacity { get; set; }

    public int? PlacementCompanyId { get; set; }

    public DateTime? PlacementEndDate { get; set; }

    public DateTime? PlacementStartDate { get; set; }

    public string PlacementPaymentCurrencyCode { get; set; }

    public int? GenderListItemId { get; set; }

    public string GenderName { get; set; }

    /// <summary>
    ///   Gets a value indicating whether this person has a current placement defined.
    /// </summary>
    public bool HasCurrentPlacement
    {
      // A null PlacementId compares as false under lifted comparison, so null, zero and negative
      // ids all give false; only a positive id gives true.
      get { return PlacementId > 0; }
    }

    /// <summary>
    ///   Returns the null-able DateTime for the day, month, year values on the object.
    /// </summary>
    public DateTime? BirthDate
    {
      get
      {
        // A null or zero month or day gives null. A day that does not exist in its month, such as
        // 31 with month 4, makes the DateTime constructor throw ArgumentOutOfRangeException.
        if (BirthMonth.HasValue && BirthDay.HasValue && BirthMonth.Value > 0 && BirthDay.Value > 0)
        {
          if (BirthYear.HasValue)
          {
            return new DateTime(BirthYear.Value, BirthMonth.Value, BirthDay.Value);
          }

          // With no stored year, the year 2000 is used. Because 2000 is a leap year, day 29 with
          // month 2 still gives a date here.
          return new DateTime(2000, BirthMonth.Value, BirthDay.Value);
        }

        return null;
      }
    }

    public string Name
    {
      get { return PersonNameHelper.FullName(FirstName, LastName); }
    }

    public override string DisplayName
    {
      get
      {
        // Returns the same value as Name, so the base type's display text is the first and last
        // name joined by PersonNameHelper.
        return Name;
      }
    }

    public bool IsPastEmployer
    {
      get
      {
        if (PlacementEndDate != null)
        {
          // The time of day is dropped before comparing, so an end date of today gives false and
          // only yesterday or earlier gives true.
          return ((DateTime)PlacementEndDate).Date < DateTime.Today;
        }

        return false;
      }
    }

    public bool IsFutureEmployer
    {
      get
      {
        if (PlacementStartDate != null)
        {
          // The full value is compared with today's midnight and is not cut to its date, so a
          // start of today at 09:00 gives true, while a start of today at exactly midnight gives
          // false.
          return ((DateTime)PlacementStartDate) > DateTime.Today;
        }

        return false;
      }
    }

    public bool HasBirthYear
    {
      get { return BirthYear.HasValue; }
    }

    public bool IsContact
    {
      // True whenever a linked contact id is present, including zero; only the presence of a value
      // is tested.
      get { return LinkedCompanyContactId.HasValue; }
    }

    public bool IsGloballyRestricted
    {
      get
      {
        // Any status other than None counts as restricted.
        return RecruitmentExclusionStatus != RecruitmentExclusionStatus.None;
      }
    }

    public string ExportSourceName1
    {
      get
      {
        // Applicant rows export SourceName1 on its own. Every other table, and a null
        // SourceTableId, gives both names joined by a space, for example "Acme" and "Ltd" giving
        // "Acme Ltd". A null part becomes an empty string in the join, so a null SourceName2
        // leaves a trailing space.
        return SourceTableId == DramevioTableId.Applicants ? SourceName1 : SourceName1 + " " + SourceName2;
      }
    }

    public string ExportSourceName2
    {
      get
      {
        // The second export column is filled only for applicant rows, because the other rows
        // already carry both names in ExportSourceName1.
        return SourceTableId == DramevioTableId.Applicants ? SourceName2 : string.Empty;
      }
    }

    public bool WillWorkFromHome { get; set; }
    public bool WillWorkOnSite { get; set; }
    public bool WillWorkHybrid { get; set; }
    public string PreferredWorkingArrangementsExportText { get; set; }
  }
}
