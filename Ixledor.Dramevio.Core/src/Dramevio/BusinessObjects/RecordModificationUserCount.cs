/*
 * Holds the number of audit entries for one creating user and one audit type, as plain settable
 * properties.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
  public class RecordModificationUserCount : IRecordModificationUserCount
  {
    public int CreatedUserId { get; set; }
    public ReferenceRecordAuditType AuditType { get; set; }
    public int AuditCount { get; set; }
  }
}
