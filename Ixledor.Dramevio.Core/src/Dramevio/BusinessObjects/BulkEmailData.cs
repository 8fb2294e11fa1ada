using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// This holds the data we will need to fix up the appropriate data after we process a bulk email batch
    /// </summary>
    public class BulkEmailData : IBulkEmailData
    {
        /// <summary>
        /// Identifies the record whose email data is adjusted after the batch has been processed.
        /// </summary>
        public int Id { get; set; }

        public bool ExcludeEmail { get; set; }

        public string EmailAddress { get; set; }
    }
}
