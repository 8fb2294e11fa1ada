/*
 * Ties a start and end date to a record recurrence by its id, on top of the common fields from
 * CommonBusinessObject. Nothing here checks the order of the two dates.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
  public class RecordRecurrenceException : CommonBusinessObject, IRecordRecurrenceException
  {
    public int RecordRecurrenceId { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
  }
}
