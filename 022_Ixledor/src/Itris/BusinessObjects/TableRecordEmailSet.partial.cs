using Ixledor.Itris.Interfaces.Common.BusinessObjects;
using Ixledor.Itris.Lib.Common;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Itris.DataTransferObjects;

namespace Ixledor.Itris.BusinessObjects
{
    /// <summary>
    /// Class
    /// </summary>
    public class TableRecordEmailSet : ITableRecordEmailSet
    {
        #region Properties

        /// <summary>
        /// Table, record and address together identify one e-mail entry for a record.
        /// </summary>
        public ItrisTableId TableId { get; set; }

        public int RecordId { get; set; }

        public string EmailAddress { get; set; }

        #endregion
    }
}
