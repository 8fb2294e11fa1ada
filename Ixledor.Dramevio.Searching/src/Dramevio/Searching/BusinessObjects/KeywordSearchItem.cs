/*
 * Holds one keyword chosen for a search; only KeywordId is a data member, so Name, SearchMode and
 * RecordCount are left out of DataContract serialization.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
  [DataContract]
  public class KeywordSearchItem : IKeywordSearchItem
  {
    [DataMember] public int KeywordId { get; set; }

    public string Name { get; set; }

    public KeywordSearchOptions SearchMode { get; set; }

    public int RecordCount { get; set; }
  }
}
