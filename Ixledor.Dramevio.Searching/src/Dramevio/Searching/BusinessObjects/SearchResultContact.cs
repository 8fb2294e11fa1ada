/*
 * Carries one company contact row of a search result. It holds the person's name, the company name
 * and the company's flags and terms, along with "working for", moved-to and previous-company
 * links. The read-only properties are computed on each read. Several of them are aliases that
 * expose an existing field under a second name, such as ContactKnownAs and
 * LastContactContactedDateTime. Others combine fields: name parts into full names and initials,
 * birth parts into a date, call date and time into one moment, and telephone with extension.
 */
using System;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Companies;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
  public class SearchResultContact : BaseSearchResultItem, ISearchResultContact
  {
    public RecordStatus CompanyRecordStatus { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string MiddleName { get; set; }
    public string KnownAs { get; set; }
    public string Title { get; set; }
    public int CompanyId { get; set; }
    /// <summary>
    /// Built from the WorkingFor first and last names only; the title and middle name stored next
    /// to them are not used.
    /// </summary>
    public string WorkingForContactName { get { return PersonNameHelper.FullName(WorkingForFirstName, WorkingForLastName); } }
    public int JobCount { get; set; }
    public int LiveJobCount { get; set; }
    public int PlacementCount { get; set; }
    public int LivePlacementCount { get; set; }
    /// <summary>
    /// Passes the company name as the first-name argument with a null second part, so the result
    /// depends on how PersonNameHelper handles a single name.
    /// </summary>
    public string CompanyInitials { get { return PersonNameHelper.Initials(CompanyName, null); } }
    /// <summary>
    /// Returns LastContactedDateTime under a second name; it has no storage of its own.
    /// </summary>
    public DateTime? LastContactContactedDateTime { get { return LastContactedDateTime; } }
    public string ContactKnownAs { get { return KnownAs; } }
    public string ContactInitials { get { return PersonNameHelper.Initials(FirstName, LastName); } }
    public int AddressId { get; set; }
    /// <summary>
    /// Returns the same value as Name.
    /// </summary>
    public string CompanyContactName { get { return PersonNameHelper.FullName(FirstName, LastName); } }
    public string CompanyName { get; set; }
    public DateTime? LastContactedDateTime { get; set; }
    public bool CompanyIsCustomer { get; set; }
    public bool CompanyIsAgency { get; set; }
    public bool CompanyIsSupplier { get; set; }
    public bool CompanyIsUmbrella { get; set; }
    public bool CompanyIsCompetitor { get; set; }
    public string CompanyDefaultTelephone { get; set; }
    public string CompanyDefaultExtension { get; set; }
    public string Address { get; set; }
    public string PostCode { get; set; }
    public string Location { get; set; }
    public RegistrationType RegistrationType { get; set; }
    public bool IsInvoiceContact { get; set; }
    public bool IsHiringManager { get; set; }
    public string ShortComment { get; set; }
    public ShortCommentType ShortCommentType { get; set; }
    public bool ExcludeEmail { get; set; }
    public bool ExcludeLetter { get; set; }
    public bool ExcludeSms { get; set; }
    public string WorkingForTitle { get; set; }
    public int? WorkingForCompanyContactId { get; set; }
    public string WorkingForFirstName { get; set; }
    public string WorkingForMiddleName { get; set; }
    public string WorkingForLastName { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public string PersonProfile { get; set; }
    public int MovedToCompanyId { get; set; }
    public string MovedToCompanyName { get; set; }
    public int PreviousCompanyId { get; set; }
    public string PreviousCompanyName { get; set; }
    public int CompanyDepartmentId { get; set; }
    public string CompanyDepartmentName { get; set; }
    public ContactLevel ContactLevel { get; set; }
    public int PersonId { get; set; }
    public BusinessSector BusinessSector { get; set; }
    public string IndustryName { get; set; }
    public BusinessType BusinessType { get; set; }
    public string BusinessTypeName { get; set; }
    public string TermsStatusName { get; set; }
    public int? TermsStatusColour { get; set; }
    public DateTime? TermsAgreedDateTime { get; set; }
    public BusinessTermsStatus? TermsStatus { get; set; }
    public short? BirthYear { get; set; }
    public byte? BirthMonth { get; set; }
    public byte? BirthDay { get; set; }
    public DateTime? NextCallDate { get; set; }
    public TimeSpan? NextCallTime { get; set; }

    /// <summary>
    ///   Returns the null-able DateTime for the day, month, year values on the object.
    /// </summary>
    public DateTime? BirthDate
    {
      // As in the candidate version, a zero month or day gives null whether or not a year is
      // stored.
      get
      {
        if (BirthMonth.HasValue && BirthDay.HasValue && BirthMonth.Value > 0 && BirthDay.Value > 0)
        {
          if (BirthYear.HasValue)
          {
            // A day that does not exist in the stored month and year, such as 29 with month 2 in a
            // non-leap year, makes the DateTime constructor throw ArgumentOutOfRangeException.
            return new DateTime(BirthYear.Value, BirthMonth.Value, BirthDay.Value);
          }

          // The year 2000 stands in when no year is stored, and 2000 is a leap year, so 29
          // February still gives a date.
          return new DateTime(2000, BirthMonth.Value, BirthDay.Value);
        }

        return null;
      }
    }

    public string Name
    {
      get { return PersonNameHelper.FullName(FirstName, LastName); }
    }

    public bool IsKeyContact
    {
      // Only Level3 counts as a key contact; every other ContactLevel gives false.
      get { return ContactLevel == ContactLevel.Level3; }
    }

    public override string DisplayName
    {
      get
      {
        return Name;
      }
    }

    public DateTime? NextCallDateTime
    {
      get
      {
        DateTime? nextCallDate = NextCallDate;

        if (nextCallDate == null)
        {
          return null;
        }

        // A null NextCallTime adds nothing, so the call date keeps its own time of day.
        return ((DateTime)nextCallDate).Add(NextCallTime ?? new TimeSpan(0));
      }
    }

    public bool HasBirthYear
    {
      get { return BirthYear.HasValue; }
    }

    public bool IsApplicant
    {
      get
      {
        // Depends only on RegistrationType, so any contact registered as Applicant reports true.
        return RegistrationType == RegistrationType.Applicant;
      }
    }

    public string CompanyFullTelephoneNumber
    {
      // The extension follows a single space and is left out only when it is null. For example,
      // "0123" with "45" gives "0123 45". An empty extension leaves a trailing space, and a null
      // telephone with extension "45" gives " 45".
      get { return CompanyDefaultTelephone + (CompanyDefaultExtension == null ? "" : " " + CompanyDefaultExtension); }
    }
  }
}
