/*
 * Adds a record, given by table id and record id, to the distribution group named by its id, over
 * the shared base fields.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class DistributionGroupLinkDto : CommonDataTransferObject, IDistributionGroupLinkDto
    {
        #region Public Properties

        public int DistributionGroupId { get; set; }
        public int TableId { get; set; }
        public int RecordId { get; set; }

        #endregion
    }
}
