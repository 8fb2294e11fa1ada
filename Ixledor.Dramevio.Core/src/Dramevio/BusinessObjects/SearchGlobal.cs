/*
 * Holds one search hit: the record's key, a Rank and Name, and person, company, job and industry
 * fields, with no logic of its own.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
  public class SearchGlobal : CommonBusinessObject, ISearchGlobal
  {
    public int RecordId { get; set; }
    public string Name { get; set; }
    public int Rank { get; set; }
    public DramevioTableId TableId { get; set; }
    /// <summary>
    /// PersonId, CompanyId and JobId are nullable, so a hit can leave out any of them.
    /// </summary>
    public int? PersonId { get; set; }
    public int? CompanyId { get; set; }
    public string CompanyName { get; set; }
    public string JobTitle { get; set; }
    public string Title { get; set; }
    public string FirstName { get; set; }
    public string MiddleName { get; set; }
    public string LastName { get; set; }
    public int? JobId { get; set; }
    /// <summary>
    /// Unlike the nullable WorkType on RecordHubItem, this one always has a value, the enum default
    /// when never set.
    /// </summary>
    public WorkType WorkType { get; set; }
    public int? IndustryListItemId { get; set; }
    public string IndustryListItemName { get; set; }
    [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
    public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }
    public int? StatusColour { get; set; }
    public DateTime? ItemStartDate { get; set; }
    public DateTime? ItemEndDate { get; set; }
  }
}
