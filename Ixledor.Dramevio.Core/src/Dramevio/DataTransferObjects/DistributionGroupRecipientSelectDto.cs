/*
 * Describes one recipient of a distribution group: the record's table and record ids, its
 * communication text and an integer source type.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class DistributionGroupRecipientSelectDto : CommonDataTransferObject, IDistributionGroupRecipientSelectDto
    {
        #region Public Properties

        public int TableId { get; set; }
        public int RecordId { get; set; }
        public string Communication { get; set; }
        public int SourceType { get; set; }

        #endregion
    }
}
