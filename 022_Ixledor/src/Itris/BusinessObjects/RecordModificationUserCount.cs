using Ixledor.Itris.Interfaces.Common.BusinessObjects;
using Ixledor.Itris.Lib.Common;

namespace Ixledor.Itris.BusinessObjects
{
  /// <summary>
  /// One count of audit entries for a single user and audit type.
  /// </summary>
  public class RecordModificationUserCount : IRecordModificationUserCount
  {
    public int CreatedUserId { get; set; }
    public ReferenceRecordAuditType AuditType { get; set; }
    public int AuditCount { get; set; }
  }
}
