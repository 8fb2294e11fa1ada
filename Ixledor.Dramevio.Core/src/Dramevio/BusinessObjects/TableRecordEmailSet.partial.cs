/*
 * Holds an email address together with the table id and record id of the record it belongs to, as
 * plain settable values with no behaviour.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Class
    /// </summary>
    public class TableRecordEmailSet : ITableRecordEmailSet
    {
        #region Properties

        public DramevioTableId TableId { get; set; }

        public int RecordId { get; set; }

        public string EmailAddress { get; set; }

        #endregion
    }
}
