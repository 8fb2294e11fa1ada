/*
 * Groups search keywords under a primary KeywordId and Name, with any further keywords in a list
 * that serializes through the concrete Keywords array and is shared with the interface view.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
  [DataContract]
  public class KeywordSearchItems : IKeywordSearchItems
  {
    public KeywordSearchItems()
    {
      _keywords = new List<IKeywordSearchItem>();
    }

    [DataMember] public int KeywordId { get; set; }

    public string Name { get; set; }

    private IList<IKeywordSearchItem> _keywords;

    /// <summary>
    /// Every list item must be a KeywordSearchItem for this get to succeed; a null set becomes an
    /// empty list.
    /// </summary>
    [DataMember]
    public KeywordSearchItem[] Keywords
    {
      get => _keywords.Cast<KeywordSearchItem>().ToArray();
      set => _keywords = value?.Cast<IKeywordSearchItem>().ToList() ?? new List<IKeywordSearchItem>();
    }

    public int RecordCount { get; set; }
    
    IList<IKeywordSearchItem> IKeywordSearchItems.Keywords
    {
      get => _keywords;
      set => _keywords = value;
    }

    public bool ShouldSerializeKeywords()
    {
      return _keywords != null && _keywords.Count > 0;
    }

    /// <summary>
    /// While KeywordId is still 0, the call fills the primary KeywordId and Name; later calls
    /// append to the list. Example: AddKeyword(4, "a") then AddKeyword(9, "b") gives KeywordId 4
    /// and one list entry with id 9.
    /// </summary>
    public void AddKeyword(int keywordId, string name)
    {
      if (KeywordId == 0)
      {
        KeywordId = keywordId;
        Name = name;
        return;
      }
      
      var keyword = new KeywordSearchItem
      {
        KeywordId = keywordId,
        Name = name
      };
      
      _keywords.Add(keyword);
    }
  }
}
