/*
 * Holds four raw string payloads for bulk job entry. Unlike most sibling types it does not derive
 * from CommonDataTransferObject, so it has no inherited base members.
 */
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobBulkEntryDataSelectDto: IJobBulkEntryDataSelectDto
    {
        #region IJobBulkEntryDataSelectDto Members

        public string JobData { get; set; }
        public string ContactData { get; set; }
        public string BookingRateData { get; set; }
        public string WorkShiftData { get; set; }

        #endregion
    }
}
