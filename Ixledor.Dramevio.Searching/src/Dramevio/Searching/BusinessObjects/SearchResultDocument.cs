/*
 * Holds one document found by a search as a plain data row; every property is stored and returned
 * as set, with nothing derived here.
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
  /// <summary>
  /// Search result row for a document; AssociatedName1 and AssociatedName2 hold names linked to the
  /// document.
  /// </summary>
  public class SearchResultDocument : BaseSearchResultItem, ISearchResultDocument
  {
    public string Name { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// RecordType is typed by DocumentType, whereas the appointment row uses the same name for an
    /// appointment type.
    /// </summary>
    public DocumentType RecordType { get; set; }
    public string FileName { get; set; }
    public string FileExtension { get; set; }
    /// <summary>
    /// Not nullable, so an unset value reads as DateTime.MinValue rather than null.
    /// </summary>
    public DateTime FileDateTime { get; set; }
    public bool IsDefault { get; set; }
    public int DocumentFileId { get; set; }
    public string AssociatedName1 { get; set; }
    public string AssociatedName2 { get; set; }
  }
}
