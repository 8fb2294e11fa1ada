/*
 * Holds the keyword, custom-field and CV-text criteria of a search and turns them into SQL
 * fragments through SearchHelper and SearchSqlHelper. The three lists live in interface-typed
 * fields that are exposed twice: as concrete arrays for DataContract serialization, and as the
 * live lists themselves through the explicit interface members. When LastCvDateRange is in Not
 * mode, the CV text reads as null and its SQL is null. When KeywordOption is Not, the keyword
 * lists are neither turned into SQL nor written out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
  [DataContract]
  public class KeywordCustomFieldParameters : BaseSearchNotifyParameter, IKeywordCustomFieldParameters
  {
    private const SearchAndOrOption DefaultAndOrOption = SearchAndOrOption.And;
    private IList<ISearchUserField> _userFields;
    private IList<IKeywordSearchItems> _keywordsWithList;
    private IList<IKeywordSearchItems> _keywordsNotList;
    private SearchValueType? _keywordOption;
    private SearchAndOrOption _andOrOption;
    private string _cvSearchText;

    /// <summary>
    /// Starts every list empty and both options at And, so the getters and Has checks below work on
    /// a fresh instance without null checks.
    /// </summary>
    public KeywordCustomFieldParameters()
    {
      AndOrOption = DefaultAndOrOption;
      _userFields = new List<ISearchUserField>();
      _keywordsWithList = new List<IKeywordSearchItems>();
      _keywordsNotList = new List<IKeywordSearchItems>();
      LastCvDateRange = new SearchDateRange(SearchArchiveState.FutureAndArchived, true, true);
      KeywordOption = SearchValueType.And;
    }

    [DataMember(Name = "UserFields")]
    public SearchUserField[] UserFields
    {
      // Each get builds a new array, so replacing entries in it leaves the stored list unchanged.
      // Every stored item must be a SearchUserField or the cast throws InvalidCastException, and a
      // null set is stored as an empty list.
      get => _userFields.Cast<SearchUserField>().ToArray();
      set => _userFields = value?.Cast<ISearchUserField>().ToList() ?? new List<ISearchUserField>();
    }

    [DataMember(Name = "KeywordIds")] public string KeywordIds { get; set; }

    [DataMember(Name = "KeywordsWithList")]
    public KeywordSearchItems[] KeywordsWithList
    {
      get => _keywordsWithList.Cast<KeywordSearchItems>().ToArray();
      set => _keywordsWithList = value?.Cast<IKeywordSearchItems>().ToList() ?? new List<IKeywordSearchItems>();
    }

    [DataMember(Name = "KeywordsNotList")]
    public KeywordSearchItems[] KeywordsNotList
    {
      get => _keywordsNotList.Cast<KeywordSearchItems>().ToArray();
      set => _keywordsNotList = value?.Cast<IKeywordSearchItems>().ToList() ?? new List<IKeywordSearchItems>();
    }

    [DataMember(Name = "KeywordOption")]
    public SearchValueType? KeywordOption
    {
      get => _keywordOption;
      set
      {
        _keywordOption = value;
        OnPropertyChanged("KeywordOption");
      }
    }

    [DataMember(Name = "AndOrOption")]
    public SearchAndOrOption AndOrOption
    {
      get => _andOrOption;
      set
      {
        _andOrOption = value;
        OnPropertyChanged("AndOrOption");
      }
    }

    [DataMember(Name = "LastCvDateRange")] public SearchDateRange LastCvDateRange { get; set; }

    [DataMember(Name = "CvSearchText")]
    public string CvSearchText
    {
      // Returns null while the CV date range is in Not mode. The stored text is kept and comes
      // back once the mode changes.
      get => LastCvDateRange.ValueType == SearchValueType.Not ? null : _cvSearchText;
      set
      {
        _cvSearchText = value;
        OnPropertyChanged("CvSearchText");
      }
    }

    /// <summary>
    /// The three SQL forms pass the same text to SearchHelper for the Person table and differ only
    /// in the isFirst argument (none, true, false). In Not mode all three return null.
    /// </summary>
    public string CvTextSql => LastCvDateRange.ValueType != SearchValueType.Not
      ? SearchHelper.ConvertToSqlContainQueryForDocument(CvSearchText, DramevioTableId.Person)
      : null;

    public string CvTextSqlFirst => LastCvDateRange.ValueType != SearchValueType.Not
      ? SearchHelper.ConvertToSqlContainQueryForDocument(CvSearchText, DramevioTableId.Person, true)
      : null;

    public string CvTextSqlNext => LastCvDateRange.ValueType != SearchValueType.Not
      ? SearchHelper.ConvertToSqlContainQueryForDocument(CvSearchText, DramevioTableId.Person, false)
      : null;

    /// <summary>
    /// True when any criterion is set: a CV date range value, CV text, any keyword criterion or at
    /// least one user field.
    /// </summary>
    public bool HasValue => LastCvDateRange.HasValue || !string.IsNullOrEmpty(CvSearchText) || HasKeywordValue ||
                            UserFields.Length > 0;

    /// <summary>
    /// KeywordOption Not counts as a value on its own, even with both lists empty.
    /// </summary>
    public bool HasKeywordValue =>
      KeywordOption == SearchValueType.Not || KeywordsWithList.Length > 0 || KeywordsNotList.Length > 0;

    public SearchAndOrOption SearchAndOrOption
    {
      get
      {
        if (!((UserFields.Length > 0 || !string.IsNullOrEmpty(CvSearchText) ||
               LastCvDateRange.ValueType == SearchValueType.Not) && (KeywordsWithList.Length > 0 ||
              KeywordsNotList.Length > 0 || KeywordOption == SearchValueType.Not)) &&
            AndOrOption == DefaultAndOrOption)
          return DefaultAndOrOption;

        return AndOrOption;
      }
    }

    public bool CvSearchHasValue =>
      LastCvDateRange.ValueType != SearchValueType.Not && !string.IsNullOrEmpty(CvSearchText);

    public bool HasOptionValue => AndOrOption != DefaultAndOrOption;

    /// <summary>
    /// Maps every KeywordOption other than Not, including null, to And; Not passes through
    /// unchanged.
    /// </summary>
    public SearchValueType? SearchKeywordOption =>
      KeywordOption == SearchValueType.Not ? KeywordOption : SearchValueType.And;

    public bool HasCustomFields => UserFields != null && UserFields.Length > 0;

    public bool HasKeywords => KeywordsNotList != null && KeywordsNotList.Length > 0 ||
                               KeywordsWithList != null && KeywordsWithList.Length > 0;

    string IKeywordCustomFieldParameters.KeywordIds
    {
      get => KeywordIds;
      set => KeywordIds = value;
    }

    /// <summary>
    /// The explicit interface members hand out the live lists, so callers can add or remove items
    /// in place without copying.
    /// </summary>
    IList<ISearchUserField> IKeywordCustomFieldParameters.UserFields
    {
      get => _userFields;
      set => _userFields = value;
    }

    IList<IKeywordSearchItems> IKeywordCustomFieldParameters.KeywordsWithList
    {
      get => _keywordsWithList;
      set => _keywordsWithList = value;
    }

    IList<IKeywordSearchItems> IKeywordCustomFieldParameters.KeywordsNotList
    {
      get => _keywordsNotList;
      set => _keywordsNotList = value;
    }

    ISearchDateRange IKeywordCustomFieldParameters.LastCvDateRange
    {
      get => LastCvDateRange;
      // Casts to SearchDateRange, so any other ISearchDateRange implementation throws
      // InvalidCastException.
      set => LastCvDateRange = (SearchDateRange)value;
    }

    public string UserFieldSql(DramevioTableId tableId, bool? isFirst = null)
    {
      return SearchSqlHelper.CustomFileSearchSql(tableId, UserFields.ToList<ISearchUserField>(), isFirst);
    }

    /// <summary>
    /// Returns null when KeywordOption is Not. Otherwise both lists, minus items whose Name is
    /// null, go to SearchSqlHelper; for example, a with-list holding items named "A" and null
    /// passes on only "A".
    /// </summary>
    public string KeywordSql(DramevioTableId tableId, bool? isFirst = null)
    {
      return KeywordOption != SearchValueType.Not
        ? SearchSqlHelper.KeywordSearchSql(tableId,
          KeywordsWithList.ToList<IKeywordSearchItems>().Where(x => x.Name != null).ToList(),
          KeywordsNotList.ToList<IKeywordSearchItems>().Where(x => x.Name != null).ToList(), isFirst)
        : null;
    }

    #region Serializations
    /// <summary>
    /// Methods named ShouldSerialize followed by a property name follow the convention that
    /// serializers such as XmlSerializer check before writing that property. Each one here returns
    /// true only for non-default content.
    /// </summary>
    public bool ShouldSerializeUserFields()
    {
      return _userFields != null && _userFields.Count > 0;
    }

    /// <summary>
    /// The keyword lists are left out in Not mode even when they hold items, matching KeywordSql.
    /// </summary>
    public bool ShouldSerializeKeywordsWithList()
    {
      return KeywordOption != SearchValueType.Not && _keywordsWithList != null && _keywordsWithList.Count > 0;
    }

    public bool ShouldSerializeKeywordsNotList()
    {
      return KeywordOption != SearchValueType.Not && _keywordsNotList != null && _keywordsNotList.Count > 0;
    }

    public bool ShouldSerializeKeywordOption()
    {
      return KeywordOption != null && KeywordOption == SearchValueType.Not;
    }

    public bool ShouldSerializeAndOrOption()
    {
      return AndOrOption != DefaultAndOrOption;
    }

    public bool ShouldSerializeLastCvDateRange()
    {
      return LastCvDateRange != null && LastCvDateRange.ShouldSerialize();
    }

    public bool ShouldSerializeCvSearchText()
    {
      return !string.IsNullOrEmpty(CvSearchText);
    }
    #endregion
  }
}
