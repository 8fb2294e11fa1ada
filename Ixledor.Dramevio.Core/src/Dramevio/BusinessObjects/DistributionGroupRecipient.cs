using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Distribution Group Recipient.
    /// Business object for Distribution Group Recipient.
    /// </summary>
    public class DistributionGroupRecipient : CommonBusinessObject, IDistributionGroupRecipient
    {
        /// <summary>
        /// Table Id of the recipient link record.
        /// </summary>
        public int TableId { get; set; }

        /// <summary>
        /// Recipient Id of the recipient link record.
        /// </summary>
        public int RecordId { get; set; }

        /// <summary>
        /// Recipient communication.
        /// </summary>
        public string Communication { get; set; }

        /// <summary>
        /// System type of recipient link.
        /// </summary>
        public int SourceType { get; set; }
    }
}
