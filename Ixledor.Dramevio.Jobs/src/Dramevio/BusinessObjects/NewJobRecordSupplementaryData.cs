#region Imports

using Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages;

#endregion

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Supplementary data used to create a new Job Main Record.
    /// </summary>
    public class NewJobRecordSupplementaryData : CommonNewRecordSupplementaryData
    {
        /// <summary>
        /// Gets/sets CV Marketing Event Id.
        /// </summary>
        public int? CvMarketingEventId { get; set; }
        
        /// <summary>
        /// Gets or sets CV Marketing Event Name.
        /// </summary>
        public string CvMarketingEventName { get; set; }
    }
}
