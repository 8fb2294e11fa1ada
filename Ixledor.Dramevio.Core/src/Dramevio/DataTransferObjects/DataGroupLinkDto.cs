/*
 * Places a record, identified by table id and record id, in the data group given by its id.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class DataGroupLinkDto : CommonDataTransferObject, IDataGroupLinkDto
    {
        #region Public Properties

        public int DataGroupId { get; set; }
        public int TableId { get; set; }
        public int RecordId { get; set; }

        #endregion
    }
}
