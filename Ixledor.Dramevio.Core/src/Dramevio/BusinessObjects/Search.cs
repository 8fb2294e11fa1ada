/*
 * Holds a search: its name, definition text, target table, owner, result limits and counts, its
 * type, and links to jobs. Most properties are data members under their own names. JobLinks,
 * HasDefinitionLoaded and HasJobLinks are not, so data-contract serialization leaves them out.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
  [DataContract]
  public class Search : CommonBusinessObject, ISearch
  {
    [DataMember(Name = "Name")]
    public string Name { get; set; }

    [DataMember(Name = "Description")]
    public string Description { get; set; }

    [DataMember(Name = "Definition")]
    public string Definition { get; set; }

    [DataMember(Name = "HasDefinition")]
    public bool HasDefinition { get; set; }

    [DataMember(Name = "TableId")]
    public DramevioTableId TableId { get; set; }

    [DataMember(Name = "RecordLinkTableId")]
    public DramevioTableId? RecordLinkTableId { get; set; }

    [DataMember(Name = "OwnerUserId")]
    public int? OwnerUserId { get; set; }

    [DataMember(Name = "IsRanked")]
    public bool IsRanked { get; set; }

    [DataMember(Name = "MaximumResult")]
    public int MaximumResult { get; set; }

    [DataMember(Name = "TotalResult")]
    public int TotalResult { get; set; }

    /// <summary>
    /// True only when the flag is set and the definition text is actually present. If HasDefinition
    /// is true but Definition is null or empty, this gives false, which separates a definition that
    /// exists from one that has been loaded.
    /// </summary>
    public bool HasDefinitionLoaded { get { return this.HasDefinition && !string.IsNullOrEmpty(this.Definition); } }

    [DataMember(Name = "IsDefault")]
    public bool IsDefault { get; set; }

    [DataMember(Name = "LastRunDateTime")]
    public System.DateTime? LastRunDateTime { get; set; }

    /// <summary>
    /// Not a DataMember, so job links are not carried through data-contract serialization.
    /// </summary>
    public List<IJob> JobLinks { get; set; }

    [DataMember(Name = "TemporarySearchId")]
    public int TemporarySearchId { get; set; }

    [DataMember(Name = "SearchResultTableNumber")]
    public int SearchResultTableNumber { get; set; }

    [DataMember(Name = "SearchType")]
    public SearchType SearchType { get; set; }

    /// <summary>
    /// False both when JobLinks is null and when it is empty; true from one link upward.
    /// </summary>
    public bool HasJobLinks
    {
      get
      {
        if (this.JobLinks != null && this.JobLinks.Count > 0)
          return true;
        return false;
      }
    }

    [DataMember(Name = "TotalRecordCount")]
    public int TotalRecordCount { get; set; }

    [DataMember(Name = "SearchResultCount")]
    public int SearchResultCount { get; set; }
  }
}
