/*
 * Carries one company row of a search result. Settable fields hold names, counts, terms and flags.
 * A small set of read-only properties is computed on each read: the combined next-call moment, a
 * one-letter initial, and the display name. DisplayName overrides the base class member and
 * returns Name unchanged.
 */
using System;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
  public class SearchResultCompany : BaseSearchResultItem, ISearchResultCompany
  {
    public int CompanyId { get; set; }
    public string Name { get; set; }
    public BusinessSector BusinessSector { get; set; }
    public string IndustryName { get; set; }
    public BusinessType BusinessType { get; set; }
    public string BusinessTypeName { get; set; }
    public string CompanySizeName { get; set; }
    public string TermsStatusName { get; set; }
    public int? TermsStatusColour { get; set; }
    public BusinessTermsStatus? TermsStatus { get; set; }
    public string KnownAs { get; set; }
    public bool CountsLoaded { get; set; }
    public int ParentCompanyId { get; set; }
    public string ParentCompanyName { get; set; }
    public int JobCount { get; set; }
    public int LiveJobCount { get; set; }
    public int ContactCount { get; set; }
    public int? TermStatusColour { get; set; }
    public DateTime? TermsAgreedDateTime { get; set; }
    public DateTime? LastContactedDateTime { get; set; }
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

        // A null NextCallTime adds a zero span, so the date's own time of day, usually midnight,
        // is kept.
        return ((DateTime)nextCallDate).Add(NextCallTime ?? new TimeSpan(0));
      }
    }

    public int PrimaryCompanyAddressId { get; set; }

    public int PlacementCount { get; set; }

    public int LivePlacementCount { get; set; }

    public bool IsExclusive { get; set; }
    public string CultureNotes { get; set; }
    public bool IsCustomer { get; set; }
    public string ShortComment { get; set; }
    public ShortCommentType ShortCommentType { get; set; }
    public bool IsAgency { get; set; }
    public bool IsUmbrella { get; set; }
    public bool IsSupplier { get; set; }
    public bool IsCompetitor { get; set; }
    /// <summary>
    /// Takes only the first character of Name, for example "Acme" gives "A". A null or empty Name
    /// gives an empty string, which avoids an index exception on Name[0].
    /// </summary>
    public string Initials { get { return !string.IsNullOrEmpty(Name) ? Name[0].ToString() : ""; } }

    public override string DisplayName
    {
      get
      {
        return Name;
      }
    }
  }
}
