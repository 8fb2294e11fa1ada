/*
 * Carries one comment row of a search result as plain settable properties. It holds the comment
 * text, its document id and the primary table and record ids it points to, with no computed
 * members.
 */
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Dramevio.Lib.Diary;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
  public class SearchResultComment : BaseSearchResultItem, ISearchResultComment
  {
    public int DocumentId { get; set; }
    public bool IsAutomated { get; set; }
    public bool IsSpokenTo { get; set; }
    public string Text { get; set; }
    public int TypeSystemType { get; set; }
    public bool IsLinked { get; set; }
    public int PrimaryTableId { get; set; }
    public int PrimaryRecordId { get; set; }
  }
}
