/*
 * Holds the person-search criteria for the Person table: a name match, two date ranges, and
 * nullable SearchValueType flags for the kinds of person to include. XmlSerializer writes each
 * property only when its ShouldSerialize method returns true, so unset or NotApplicable flags and
 * default ranges are left out of the XML. The explicit interface members expose the same
 * properties under their interface types.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
  [Serializable]
  public class PersonSearchParameters : BaseSearchParameters, IPersonSearchParameters
  {

    /// <summary>
    /// Email starts with Like matching and Name with default options. Both date ranges start in
    /// FutureAndArchived state, so these members are set on a fresh instance.
    /// </summary>
    public PersonSearchParameters() : base(DramevioTableId.Person)
    {
      Email = new TextSearchOptionString {Option = SearchTextOption.Like};
      Name = new TextSearchOptionString();
      LastContactedDate = new SearchDateRange(SearchArchiveState.FutureAndArchived, true, true);
      BirthDate = new SearchDateRange(SearchArchiveState.FutureAndArchived, true, true);
    }

    [XmlElement("Name")] public TextSearchOptionString Name { get; set; }
    [XmlElement("LastContactedDate")] public SearchDateRange LastContactedDate { get; set; }
    [XmlElement("BirthDate")] public SearchDateRange BirthDate { get; set; }
    /// <summary>
    /// Each of these flags is nullable; null means unset and is not serialized.
    /// </summary>
    [XmlElement("IncludeApplicant")] public SearchValueType? IncludeApplicant { get; set; }
    [XmlElement("IncludeContact")] public SearchValueType? IncludeContact { get; set; }
    [XmlElement("IncludeEmployee")] public SearchValueType? IncludeEmployee { get; set; }
    [XmlElement("IncludePreReg")] public SearchValueType? IncludePreReg { get; set; }
    [XmlElement("AgencyApplicant")] public SearchValueType? AgencyApplicant { get; set; }
    [XmlElement("RetainedApplicant")] public SearchValueType? RetainedApplicant { get; set; }
    [XmlElement("ExcludedApplicant")] public SearchValueType? ExcludedApplicant { get; set; }

    /// <summary>
    /// DefaultValue(false) lets XmlSerializer omit the element when CheckPreviousNames is false.
    /// </summary>
    [DefaultValue(false)]
    public bool CheckPreviousNames { get; set; }

    public bool ShouldSerializeName()
    {
      // Name and the two ranges defer to their own ShouldSerialize, so an empty criterion is left
      // out.
      return Name != null && Name.ShouldSerialize();
    }

    public bool ShouldSerializeLastContactedDate()
    {
      return LastContactedDate != null && LastContactedDate.ShouldSerialize();
    }

    public bool ShouldSerializeBirthDate()
    {
      return BirthDate != null && BirthDate.ShouldSerialize();
    }

    public bool ShouldSerializeIncludeApplicant()
    {
      // A null flag and NotApplicable are treated alike: neither is written.
      return IncludeApplicant != null && IncludeApplicant != SearchValueType.NotApplicable;
    }

    public bool ShouldSerializeIncludeContact()
    {
      return IncludeContact != null && IncludeContact != SearchValueType.NotApplicable;
    }

    public bool ShouldSerializeIncludeEmployee()
    {
      return IncludeEmployee != null && IncludeEmployee != SearchValueType.NotApplicable;
    }

    public bool ShouldSerializeIncludePreReg()
    {
      return IncludePreReg != null && IncludePreReg != SearchValueType.NotApplicable;
    }

    public bool ShouldSerializeAgencyApplicant()
    {
      return AgencyApplicant != null && AgencyApplicant != SearchValueType.NotApplicable;
    }

    public bool ShouldSerializeRetainedApplicant()
    {
      return RetainedApplicant != null && RetainedApplicant != SearchValueType.NotApplicable;
    }

    public bool ShouldSerializeExcludedApplicant()
    {
      return ExcludedApplicant != null && ExcludedApplicant != SearchValueType.NotApplicable;
    }

    #region IPersonSearchParameters interface
    ITextSearchOptionString IPersonSearchParameters.Name
    {
      get => Name;
      // The interface setters cast to the concrete type, so another implementation of the
      // interface throws InvalidCastException.
      set => Name = (TextSearchOptionString)value;
    }

    ISearchDateRange IPersonSearchParameters.LastContactedDate
    {
      get => LastContactedDate;
      set => LastContactedDate = (SearchDateRange)value;
    }

    ISearchDateRange IPersonSearchParameters.BirthDate
    {
      get => BirthDate;
      set => BirthDate = (SearchDateRange)value;
    }
    #endregion

    protected override bool CheckCriteriaValid()
    {
      return base.CheckCriteriaValid();
    }

    protected override bool HasSearchCriteria()
    {
      return false;
    }
  }
}
