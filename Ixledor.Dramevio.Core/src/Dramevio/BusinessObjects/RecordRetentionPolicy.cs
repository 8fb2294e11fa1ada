/*
 * Carries one record's retention choice, keyed by TableId and RecordId, with no logic of its own.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
  /// <summary>
  /// Retention choice for one record, with its source, start date and optional document.
  /// </summary>
  public class RecordRetentionPolicy : CommonBusinessObject, IRecordRetentionPolicy
  {
    public DramevioTableId TableId { get; set; }
    public int RecordId { get; set; }
    public PersonConsentRecordSource PolicySource { get; set; }
    public PersonConsentOption RetentionPolicy { get; set; }
    public DateTime PolicyStartDate { get; set; }
    public string Details { get; set; }
    /// <summary>
    /// Null when no document is attached; DocumentName is stored separately and is not tied to this
    /// id by the type.
    /// </summary>
    public int? DocumentId { get; set; }
    public string DocumentName { get; set; }
  }
}
