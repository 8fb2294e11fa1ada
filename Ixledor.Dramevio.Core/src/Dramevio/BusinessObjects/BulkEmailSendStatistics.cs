/*
 * Counts for a bulk email send: total records, and how many lack an address, are excluded, or are
 * included without email.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class BulkEmailSendStatistics : IBulkEmailSendStatistics
    {
        public int TotalRecords { get; set; }
        public int HasNoEmailAddress { get; set; }
        public int IsExcluded { get; set; }
        public int IsIncludedNoEmail { get; set; }
    }
}
